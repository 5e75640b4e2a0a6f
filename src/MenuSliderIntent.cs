/*
 * Copies a slider's new value into World.optionsData when LAMenuSlider flags a change, with enu
 * choosing which option is set.
 */
using UnityEngine;
[RequireComponent(typeof(LAMenuSlider))]
public class MenuSliderIntent : MonoBehaviour
{
	public MenuSliderIntentEnum enu = MenuSliderIntentEnum.NonVRControllStickSensitivity;
	LAMenuSlider Link;


	// Use this for initialization
	void Start()
	{
		Link = GetComponent<LAMenuSlider>();
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Link.SetValue)
		{
			if (enu == MenuSliderIntentEnum.NonVRControllStickSensitivity)
			{
				World.optionsData.NonVRControllStickSensitivity = Link.SetProzent;
			}
			if (enu == MenuSliderIntentEnum.IDP)
			{
				// Maps SetProzent 0 to 0.025 and 1 to 0.04, then has the camera controller apply
				// it.
				World.optionsData.IPD = Link.SetProzent * 0.015f + 0.025f;
				World.cameraController.setIDP();
			}
			Link.SetValue = false;
		}
	}
}
