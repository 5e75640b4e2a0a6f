/*
 * Tutorial figure tinted with the world colour. It moves along negative z at 2 units per second
 * while weaving in x at 1.5 units per second, turning when local x goes above 0.8 or below -1.
 * Once local z passes -4 it returns to 4.
 */
using UnityEngine;

public class WalkTutorial : MonoBehaviour {
    public Renderer[] ToColor;

    private bool right;

	void Start () 
    {
        foreach (Renderer r in ToColor)
        {
            r.materials[0].color = TestGame.worldColor;
        }
	}
	

	void Update () 
    {
        transform.position += new Vector3(0, 0, -Time.deltaTime*2);
        // right marks the current sway direction; false means moving toward positive x.
        if (right == false)
        {
            transform.position += new Vector3(Time.deltaTime *1.5f, 0, 0);
            if (transform.localPosition.x > 0.8f)
            {
                right = true;
            }
        }
        else
        {
            transform.position -= new Vector3(Time.deltaTime * 1.5f, 0, 0);
            if (transform.localPosition.x < -1f)
            {
                right = false;
            }
        }
        if (transform.localPosition.z < -4)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 4);
        }
	}
}
