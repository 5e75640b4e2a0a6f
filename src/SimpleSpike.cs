/*
 * Spike tile. Its difficulty settings set how wide the spikes are and the warning text and its
 * colour. Its random settings turn the tile about the vertical axis by RandomNorm times 20
 * degrees.
 */
using UnityEngine;

public class SimpleSpike : BaseRandomTile {

    public Transform BasePlate;

    public Transform Spikes;

    public TextMesh Text;


    public override void ApplyDifficultySettings()
    {
        // Each branch multiplies the current x scale: easy keeps a third of the width, normal two
        // thirds, and hard and very hard the full width.
        if (TestGame.difficulty == Difficulty.easy)
        {
            Spikes.localScale = new Vector3(Spikes.localScale.x * 1 / 3f, Spikes.localScale.y, Spikes.localScale.z);
            Text.gameObject.SetActive(true);
            Text.text = "      DANGER\nLook up to jump";
        }
        if (TestGame.difficulty == Difficulty.normal)
        {
            Spikes.localScale = new Vector3(Spikes.localScale.x * 2 / 3f, Spikes.localScale.y, Spikes.localScale.z);
            Text.gameObject.SetActive(true);
            Text.text = "      DANGER";

        }
        if (TestGame.difficulty == Difficulty.hard)
        {
            Spikes.localScale = new Vector3(Spikes.localScale.x, Spikes.localScale.y, Spikes.localScale.z);
            Text.gameObject.SetActive(false);
        }
        if (TestGame.difficulty == Difficulty.veryHard)
        {
            Spikes.localScale = new Vector3(Spikes.localScale.x, Spikes.localScale.y, Spikes.localScale.z);
            Text.gameObject.SetActive(false);
        }
        // The text colour comes from Helper.GegenColor applied to the world colour.
        Text.gameObject.GetComponent<Renderer>().materials[0].color = Helper.GegenColor(TestGame.worldColor);
        Text.gameObject.SetActive(false);
    }

    public override void ApplyRandomSettings()
    {
        transform.RotateAround(transform.position, new Vector3(0, 1, 0), RandomNorm * 20);
    }

}
