/*
 * Destroys its game object DieTime seconds after it starts, one second by default.
 */
using UnityEngine;

public class DieOnTime : MonoBehaviour {

    public float DieTime = 1f;
    void Start()
    {
        Destroy(gameObject, DieTime);       
    }
}
