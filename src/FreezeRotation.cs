/*
 * Keeps the chosen Euler angles fixed at their values from Start by writing them back every frame.
 * Unselected axes stay free to change.
 */
using UnityEngine;

public class FreezeRotation : MonoBehaviour
{
	public bool X;

	public bool Y;

	public bool Z;

	private Vector3 eulerStart = new Vector3(0f, 0f, 0f);

	private void Start()
	{
		this.eulerStart = base.transform.eulerAngles;
	}

	private void Update()
	{
		if (this.X)
		{
			base.transform.eulerAngles = new Vector3(this.eulerStart.x, base.transform.eulerAngles.y, base.transform.eulerAngles.z);
		}
		if (this.Y)
		{
			base.transform.eulerAngles = new Vector3(base.transform.eulerAngles.x, this.eulerStart.y, base.transform.eulerAngles.z);
		}
		if (this.Z)
		{
			base.transform.eulerAngles = new Vector3(base.transform.eulerAngles.x, base.transform.eulerAngles.y, this.eulerStart.z);
		}
	}
}
