/*
 * Couples the shared button view with a GUICheckButtonController over one screen rectangle. Update
 * advances the controller, and Draw, called from OnGUI, renders the view pressed or idle from the
 * controller's Pressed flag.
 */
using System;
using UnityEngine;

public class GUICheckButton
{
	[NonSerialized]
	public GUIButtonView view;
	[NonSerialized]
	public GUICheckButtonController controller;

	private Rect position;
	private Texture2D texture;
	/// <summary>
	/// The stored texture and rectangles are only handed on to the view and controller; nothing
	/// else here reads them.
	/// </summary>
	private Rect sourceRectIdle;
	private Rect sourceRectPressed;

	public GUICheckButton(Rect position, Texture2D texture)
	{
		this.position = position;
		this.texture = texture;

		view = new GUIButtonView(position, texture);
		controller = new GUICheckButtonController(position);
	}

	public GUICheckButton(Rect position, Texture2D texture, Rect sourceRectIdle, Rect sourceRectPressed)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRectIdle = sourceRectIdle;
		this.sourceRectPressed = sourceRectPressed;

		view = new GUIButtonView(position, texture, sourceRectIdle, sourceRectPressed);
		controller = new GUICheckButtonController(position);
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
