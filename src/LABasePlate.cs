/*
 * Shows the Da renderer when State is true and the Weg renderer when it is false. Start applies
 * StartState, and the inherited initialise and dispose hooks switch the plate on and off.
 */
using UnityEngine;

public class LABasePlate : LookAbleGameObject
{
	public GameObject Da;

	public GameObject Weg;

	[HideInInspector]
	public bool State;

	public bool StartState;

	private void Start()
	{
		base.Start();
		this.SetState(this.StartState);
	}

	protected override void HeritageInitialisiere()
	{
		base.HeritageInitialisiere();
		this.SetState(true);
	}

	protected override void HeritageUpdate()
	{
		base.HeritageUpdate();
	}

	protected override void HeritageDispose()
	{
		base.HeritageDispose();
		this.SetState(false);
	}

	public void SetState(bool enable)
	{
		this.Da.renderer.enabled = enable;
		this.Weg.renderer.enabled = !enable;
		this.State = enable;
	}
}
