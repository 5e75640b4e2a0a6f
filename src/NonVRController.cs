/*
 * Builds on-screen touch controls for play without VR and feeds their state into InputHelper each
 * frame. Start creates a stick, a mouse pad, a jump button and a crouch toggle from the static
 * rectangles; Update and OnGUI then use whichever of stick or pad NonVRControllKind selects, plus
 * both buttons, and do nothing while UseVR is set.
 */
using UnityEngine;

public class NonVRController : MonoBehaviour {
	
	public Texture2D controls_Texture;
	public GUIStick stick;
	public GUIMousePad pad;
	public GUIButton jumpButton;
	public GUICheckButton crouchButton;
	
	/// <summary>
	/// Input rectangles are in screen pixels, computed once when the class is first initialised
	/// from the screen size at that moment; texture rectangles are fractions of controls_Texture.
	/// On a 1080 pixel high screen the stick area is a 540 by 540 square starting at x 0, y 540.
	/// </summary>
	private static Rect stick_Input_Rect = new Rect(0.0f, Screen.height - Screen.height / 2, Screen.height / 2, Screen.height / 2);
	private static Rect stick_Texture_Rect = new Rect(0f, 0.5f, 0.5f, 0.5f);
	private static Rect pad_Texture_Rect = new Rect(0.5f,0f,0.5f,0.5f);
	
	/// <summary>
	/// Screen.height / 6 is integer division, so 1080 gives a 180 pixel square placed 360 pixels in
	/// from the right and bottom edges; the crouch area sits a further 360 pixels to the left.
	/// </summary>
	private static Rect jumpButton_Input_Rect = new Rect(Screen.width - 2*Screen.height / 6, Screen.height - 2*Screen.height / 6, Screen.height / 6, Screen.height / 6);
	private static Rect jumpButton_idleTexture_Rect = new Rect(0.5f, 0.25f, 0.25f, 0.25f);
	private static Rect jumpButton_pressedTexture_Rect = new Rect(0.5f, 0.25f, 0.25f, 0.25f);
	
	private static Rect crouchButton_Input_Rect = new Rect(Screen.width - 4*Screen.height / 6, Screen.height - 2*Screen.height / 6, Screen.height / 6, Screen.height / 6);
	private static Rect crouchButton_idleTexture_Rect = new Rect(0.75f, 0.0f, 0.25f, 0.25f);
	private static Rect crouchButton_pressedTexture_Rect = new Rect(0.75f, 0.25f, 0.25f, 0.25f);

	// Use this for initialization
	void Start () {
		stick = new GUIStick(stick_Input_Rect, controls_Texture, stick_Texture_Rect, true, StickAxis.XAndY, 0.05f);
		// The pad reuses stick_Input_Rect, so both cover the same screen area; Update and OnGUI
		// only ever use one of the two at a time.
		pad = new GUIMousePad(stick_Input_Rect, controls_Texture, pad_Texture_Rect, true, StickAxis.XAndY, 0f, 1f);
		jumpButton = new GUIButton(jumpButton_Input_Rect, controls_Texture, jumpButton_idleTexture_Rect, jumpButton_pressedTexture_Rect);
		crouchButton = new GUICheckButton(crouchButton_Input_Rect, controls_Texture, crouchButton_idleTexture_Rect, crouchButton_pressedTexture_Rect);
		
		World.DebugStartUpString += "NonVRController Started!\n";
	}
	
	// Update is called once per frame
	void Update () {
		if(!World.optionsData.UseVR){
			if(World.optionsData.NonVRControllKind == 2){
				pad.Update();
				// Pad deltas are scaled by the same sensitivity on both axes and handed to
				// InputHelper as mouse axes.
				InputHelper.setMouseAxis(pad.controller.PressedX*World.optionsData.NonVRControllStickSensitivity,
				                         pad.controller.PressedY*World.optionsData.NonVRControllStickSensitivity
				                         );
			} else if(World.optionsData.NonVRControllKind == 1){
				stick.Update();
				// The stick's vertical value gets half the sensitivity of the horizontal one, e.g.
				// sensitivity 2 gives factors 2 and 1.
				InputHelper.setMouseAxis(stick.controller.PressedX*World.optionsData.NonVRControllStickSensitivity,
				                         stick.controller.PressedY*World.optionsData.NonVRControllStickSensitivity*0.5f
				                         );
			} else if(World.optionsData.NonVRControllKind == 0){
				
			}
			
			// Both buttons are updated and passed to InputHelper slot 0 in every non-VR mode,
			// including kind 0, which updates neither stick nor pad.
			jumpButton.Update();
			InputHelper.setButton(0, jumpButton.ButtonState);
			
			crouchButton.Update();
			InputHelper.setCheckButton(0, crouchButton.controller.Pressed);
		}
	}
	
	void OnGUI () {
		// Drawing follows the same choice as Update, so the control shown is the one being read.
		if(!World.optionsData.UseVR){
			if(World.optionsData.NonVRControllKind == 2){
				pad.Draw();
			} else if(World.optionsData.NonVRControllKind == 1){
				stick.Draw();
			}
			
			jumpButton.Draw();
			
			crouchButton.Draw();
		}
	}
}
