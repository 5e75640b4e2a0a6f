/*
 * Each frame, copies the local euler angles of the Ref transform onto this transform axis by axis.
 * Any axis whose Fix flag is set is skipped, so that axis keeps its own angle.
 */
using UnityEngine;

public class SameRotationAs : MonoBehaviour {

    public bool FixX;
    public bool FixY;
    public bool FixZ;
    public Transform Ref;
	void Start ()
    {
       
	}
	
	void Update () {

        if (!FixX) transform.localEulerAngles = new Vector3(Ref.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z);
        if (!FixY) transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, Ref.localEulerAngles.y, transform.localEulerAngles.z);
        if (!FixZ) transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, Ref.localEulerAngles.z);

	}
}
