using UnityEngine;

/// <summary>
/// The jump-and-run player's state: hit by a spike, crouching (half as tall while it lasts).
/// </summary>
public class JnRPlayerProperties : MonoBehaviour
{
    /// <summary>
    /// Set when a spike is touched; TestGame takes a life and clears it.
    /// </summary>
    public bool gotHit;

    private bool crouched;

    public bool IsCrouching
    {
        get { return GameInput.Crouch; }
    }

    void Awake()
    {
        TestGame.Player = transform;
        TestGame.PlayerProperties = this;
    }

    void Update()
    {
        if (IsCrouching != crouched)
        {
            crouched = IsCrouching;
            // Halves or restores the height around the feet, so the player stays on the ground.
            float height = transform.localScale.y;
            if (crouched)
            {
                transform.localScale = new Vector3(transform.localScale.x, height / 2, transform.localScale.z);
                transform.position -= new Vector3(0, height / 4, 0);
            }
            else
            {
                transform.localScale = new Vector3(transform.localScale.x, height * 2, transform.localScale.z);
                transform.position += new Vector3(0, height / 2, 0);
            }
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.GetComponent<SpikeRenderer>())
        {
            gotHit = true;
        }
    }
}
