/*
 * Turns this transform from the InputHelper mouse axes each frame. Yaw is added to the current
 * local y angle, and pitch is accumulated in rotationY and clamped between minimumY and maximumY.
 * The component disables itself at start outside the editor when VR is on. On Android and iPhone,
 * mouse_on is off, so rotation there needs a nonzero NonVRControllKind with VR off.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}

	public RotationAxes axes;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	public float minimumX = -360F;
	public float maximumX = 360F;
	public float minimumY = -60F;
	public float maximumY = 60F;
	/// <summary>
	/// Pitch is kept here instead of being read back from the euler angles. localEulerAngles.x
	/// wraps into 0..360, so -10 would read as 350 and defeat the clamp.
	/// </summary>
	float rotationY = 0F;
	private bool mouse_on = true;
	
	void Update ()
	{
        if (mouse_on || (World.optionsData.NonVRControllKind != 0 && !World.optionsData.UseVR))
        {
            if (axes == RotationAxes.MouseXAndY)
            {
                float rotationX = transform.localEulerAngles.y + InputHelper.GetAxis("Mouse X") * sensitivityX;
                
                rotationY += InputHelper.GetAxis("Mouse Y") * sensitivityY;
                rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
                
                transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
            }
            else if (axes == RotationAxes.MouseX)
            {
                transform.Rotate(0, InputHelper.GetAxis("Mouse X") * sensitivityX, 0);
            }
            else
            {
                rotationY += InputHelper.GetAxis("Mouse Y") * sensitivityY;
                rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
                
                transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
            }
        }
	}
	
	void Start ()
	{
        if (!Application.isEditor && World.optionsData.UseVR)
        {
            enabled = false;
            return;
        }

		if (Application.platform == RuntimePlatform.Android)
		    mouse_on = false;
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
            mouse_on = false;

		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
