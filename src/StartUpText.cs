/*
 * Fills the attached TextMesh once at start with a localized text from Val_String, chosen by the
 * enu value set on the component. The tutorial texts also read World.optionsData to pick the VR or
 * non-VR wording. For walking without VR, they also pick the text for the chosen control kind.
 */
using UnityEngine;

/// <summary>
/// StartUpText zeigt die korrekten Texte dazu, wie das Spiel zu starten ist
/// </summary>
[RequireComponent(typeof(TextMesh))]
public class StartUpText : MonoBehaviour 
{
	private TextMesh text;
	
	public StartUpTextEnum enu;
	
	// Use this for initialization
	void Start () {
		text = GetComponent<TextMesh>();
		
		// Each case is a separate check. An enu value with no branch leaves the text as it was set
		// in the scene.
		if (enu == StartUpTextEnum.Difficulty)
		{
			text.text = Val_String.getExplanationDifficulty();
		}
		
		if (enu == StartUpTextEnum.ExplanationGameMode)
		{
			text.text = Val_String.getExplanationGameMode();
		}
		
		if (enu == StartUpTextEnum.CrouchTutorial)
		{
			if (World.optionsData.UseVR) text.text = Val_String.getCrouchTutorialVR();
			else text.text = Val_String.getCrouchTutorialNonVR();
		}
		
		if (enu == StartUpTextEnum.WalkTutorial)
		{
			if (World.optionsData.UseVR) text.text = Val_String.getWalkTutorial();
			else 
			{
				// Kinds 2, 1 and 0 select the touchpad, stick and move texts, which covers the
				// range the NonVRControllKind setter wraps into.
				if (World.optionsData.NonVRControllKind == 2) text.text = Val_String.getWalkTutorialPad();
				if (World.optionsData.NonVRControllKind == 1) text.text = Val_String.getWalkTutorialStick();
				if (World.optionsData.NonVRControllKind == 0) text.text = Val_String.getWalkTutorialMove();
			}
		}
		
		if (enu == StartUpTextEnum.JumpTutorial)
		{
			if (World.optionsData.UseVR) text.text = Val_String.getJumpTutorialVR();
			else text.text = Val_String.getJumpTutorialNonVR();
		}
		
		if (enu == StartUpTextEnum.Option_GameSettings)
		{
			text.text = Val_String.getOptionGameSettings();
		}
		
		if (enu == StartUpTextEnum.Option_NonVRSettings)
		{
			text.text = Val_String.getOptionNonVRSettings();
		}
		
		if (enu == StartUpTextEnum.Option_ProSettings)
		{
			text.text = Val_String.getOptionProSettings();
		}
	}


}//class
