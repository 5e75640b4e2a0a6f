/*
 * Tutorial figure that tints its renderers with the world colour and moves along negative z at 4
 * units per second. It hops once, by adding 6 to its upward velocity, when local z passes below 2.
 * After -4 it loops back to local z 4 and re-arms the hop.
 */
using UnityEngine;

public class JumpTutorial : MonoBehaviour {

    public Renderer[] ToColor;

    private bool jumped;

	void Start () 
    {
        foreach (Renderer r in ToColor)
        {
            r.materials[0].color = TestGame.worldColor;
        }
	}

    void FixedUpdate()
    {
        if (jumped == false)
        {
            if (transform.localPosition.z < 2)
            {
                // Velocity is changed in FixedUpdate, so the hop goes through the physics step.
                rigidbody.velocity += new Vector3(0, 6, 0);
                jumped = true;
            }
        }
    }
	
	void Update () {
        transform.position += new Vector3(0, 0, -Time.deltaTime * 4);

        if (transform.localPosition.z < -4)
        {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 4);
            jumped = false;
        }
	}
}
