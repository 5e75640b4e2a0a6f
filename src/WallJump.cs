/*
 * Wall-jump tile. Difficulty decides which of its four walls exist and the hint text colour.
 * Random settings turn the tile about the vertical axis by RandomNorm times 45 degrees, then pick
 * its end point from the possible ones.
 */
using UnityEngine;

public class WallJump : BaseRandomTile {

    public Transform HardWall1;
    public Transform HardWall2;
    public Transform NormalWall1;
    public Transform NormalWall2;

    public TextMesh Text;


    public WallJump()
    {

    }
    public override void ApplyDifficultySettings()
    {
        // Very easy and easy show no walls, normal shows the two normal walls, and hard and very
        // hard show all four.
        if(TestGame.difficulty == Difficulty.veryEasy)
        {
            HardWall1.gameObject.SetActive(false);
            HardWall2.gameObject.SetActive(false);     
            NormalWall1.gameObject.SetActive(false);
            NormalWall2.gameObject.SetActive(false);
            Text.gameObject.SetActive(true);
        }
        if (TestGame.difficulty == Difficulty.easy)
        {
            HardWall1.gameObject.SetActive(false);
            HardWall2.gameObject.SetActive(false);      
            NormalWall1.gameObject.SetActive(false);
            NormalWall2.gameObject.SetActive(false);
            Text.gameObject.SetActive(true);
        }
        if (TestGame.difficulty == Difficulty.normal)
        {
            HardWall1.gameObject.SetActive(false);
            HardWall2.gameObject.SetActive(false);          
            NormalWall1.gameObject.SetActive(true);
            NormalWall2.gameObject.SetActive(true);
            Text.gameObject.SetActive(true);
        }
        if (TestGame.difficulty == Difficulty.hard)
        {
            HardWall1.gameObject.SetActive(true);
            HardWall2.gameObject.SetActive(true);         
            NormalWall1.gameObject.SetActive(true);
            NormalWall2.gameObject.SetActive(true);
            Text.gameObject.SetActive(false);
        }
        if (TestGame.difficulty == Difficulty.veryHard)
        {
            HardWall1.gameObject.SetActive(true);
            HardWall2.gameObject.SetActive(true);
            NormalWall1.gameObject.SetActive(true);
            NormalWall2.gameObject.SetActive(true);
            Text.gameObject.SetActive(false);
        }
        // The text colour comes from Helper.GegenColor applied to the world colour.
        Text.gameObject.GetComponent<Renderer>().materials[0].color = Helper.GegenColor(TestGame.worldColor);
        Text.gameObject.SetActive(false);
    }

    public override void ApplyRandomSettings()
    {
        transform.RotateAround(transform.position, new Vector3(0, 1, 0), RandomNorm*45);
        // Runs after the rotation, so the end point is picked with the tile already turned.
        EndPointFromPossibleEndPoints();
    }

    public override void ConnectPoints()
    {
        base.ConnectPoints();
    }
}
