/*
 * Bundles a view that draws a pad texture with a controller that reads input over the same
 * rectangle. Update drives the controller each frame, and Draw renders the view from OnGUI.
 */
using System;
using UnityEngine;

public class GUIMousePad {

	[NonSerialized]
	public GUIMousePadView view;
	[NonSerialized]
	public GUIMousePadController controller;

	private Rect position;
	private Texture2D texture;
	private Rect sourceRect;
	
	public GUIMousePad(Rect position, Texture2D texture)
	{
		this.position = position;
		this.texture = texture;

		// With no source rectangle, the view stretches the whole texture, and the controller reads
		// both axes with a 0.1 dead zone and sensitivity 1.
		view = new GUIMousePadView(position, texture, new Rect(), false);
		controller = new GUIMousePadController(position, StickAxis.XAndY, 0.1f, 1f);
	}

	public GUIMousePad(Rect position, Texture2D texture, Rect sourceRect, bool useSource)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRect = sourceRect;

		view = new GUIMousePadView(position, texture, sourceRect, useSource);
		controller = new GUIMousePadController(position, StickAxis.XAndY, 0.1f, 1f);
	}

	/// <summary>
	/// Only this constructor lets callers pick the axis, dead zone and pad sensitivity.
	/// </summary>
	public GUIMousePad(Rect position, Texture2D texture,  Rect sourceRect, bool useSource, StickAxis axis, float deadZone, float padSensitivity)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRect = sourceRect;

		view = new GUIMousePadView(position, texture, sourceRect, useSource);
		controller = new GUIMousePadController(position, axis, deadZone, padSensitivity);
	}
	
	public void Update()
	{
		controller.Update();
	}


	public void Draw()
	{
		view.Draw();
	}
}
