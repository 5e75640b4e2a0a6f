/*
 * Tints the listed renderers with the world colour, then slides the object along negative x at 0.5
 * units per second, moving it back to local z 4 once local z drops below -4.
 */
using UnityEngine;

public class CrouchTutorial : MonoBehaviour {

    public Renderer[] ToColor;

	void Start () 
    {
        foreach (Renderer r in ToColor)
        {
            r.materials[0].color = TestGame.worldColor;
        }
	}
	
	void Update () {
        transform.position += new Vector3(-Time.deltaTime *0.5f, 0, 0);

        if (transform.localPosition.z < -4)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 4);
        }
	}
}
