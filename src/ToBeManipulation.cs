using UnityEngine;
/// <summary>
/// Diese Klasse aktiviert oder deaktiviert Renderer und Collider des GameObjects, an dem sie angeheftet ist,
/// je nachdem, ob in der World die über @intent gewählte Bedingung erfüllt ist.
/// </summary>
public class ToBeManipulation : MonoBehaviour 
{
	/// <summary>
	/// The flags cache whether the object had a renderer or collider at Start. Components added
	/// later are never toggled.
	/// </summary>
	public ToBeManipulationEnum intent;
	private bool HasCollider;
	private bool HasRenderer;

	void Start ()
	{ 
		if(renderer) HasRenderer = true;
		if(collider) HasCollider = true;
	}//Start

	void Update ()
	{
		// This is checked every frame, so a camera change in the options shows or hides the object
		// at once.
		if (intent == ToBeManipulationEnum.UseDurovis) Set(World.optionsData.ChosenVRCameraID == VRCameraIDEnum.Durovis);
		// IsNotAdVersion always hides the object.
		if (intent == ToBeManipulationEnum.IsNotAdVersion) Set(false);
	}//Update
	
	private void Set(bool enable)
	{
		// Enabled is written only when it differs from the target state, which avoids reassigning
		// it every frame.
		if (enable)
		{
			if (HasRenderer && renderer.enabled == false) renderer.enabled = true;
			if (HasCollider && collider.enabled == false) collider.enabled = true;
		}
		
		else 
		{
			if (HasRenderer && renderer.enabled == true) renderer.enabled = false;
			if (HasCollider && collider.enabled == true) collider.enabled = false;
		}
	}
}//class
