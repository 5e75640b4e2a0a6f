/*
 * Pairs a view that draws the button texture with a controller that tracks press state over the
 * same screen rectangle. Callers run Update each frame to advance the controller, and Draw from
 * OnGUI. Draw picks the pressed or idle source rectangle from the controller's Pressed flag.
 * ButtonState, Pressed and PressedOnce all read the controller's state directly.
 */
using System;
using UnityEngine;

public class GUIButton
{
	[NonSerialized]
	public GUIButtonView view;
	[NonSerialized]
	public GUIButtonController controller;

	private Rect position;
	private Texture2D texture;
	private Rect sourceRectIdle;
	private Rect sourceRectPressed;

	public GUIButton(Rect position, Texture2D texture)
	{
		this.position = position;
		this.texture = texture;

		view = new GUIButtonView(this.position, this.texture);
		controller = new GUIButtonController(this.position);
	}

	public GUIButton(Rect position, Texture2D texture, Rect sourceRectIdle, Rect sourceRectPressed)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRectIdle = sourceRectIdle;
		this.sourceRectPressed = sourceRectPressed;

		view = new GUIButtonView(this.position, this.texture, this.sourceRectIdle, this.sourceRectPressed);
		controller = new GUIButtonController(this.position);
	}
	
	public ButtonStateEnum ButtonState
	{
		get{return controller.ButtonState;}
		set{controller.ButtonState = value;}
	}

	public bool Pressed
	{
		get
		{
			return controller.ButtonState == ButtonStateEnum.PressedEnter || 
				controller.ButtonState == ButtonStateEnum.PressedStay || 
				controller.ButtonState == ButtonStateEnum.PressedEnd;
		}
	}

	/// <summary>
	/// True only in the PressedEnd state, while Pressed also counts PressedEnter and PressedStay.
	/// </summary>
	public bool PressedOnce
	{
		get
		{
			return controller.ButtonState == ButtonStateEnum.PressedEnd;
		}
	}

	public void Update()
	{
		controller.Update();
	}


	public void Draw()
	{
		view.Draw(controller.Pressed);
	}
}
