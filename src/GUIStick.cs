/*
 * Joins a stick view and a stick controller over one screen rectangle. Callers call Update each
 * frame for the controller and Draw from OnGUI for the view.
 */
using System;
using UnityEngine;

public class GUIStick {

	[NonSerialized]
	public GUIStickView view;
	[NonSerialized]
	public GUIStickController controller;

	private Rect position;
	private Texture2D texture;
	private Rect sourceRect;
	
	public GUIStick(Rect position, Texture2D texture)
	{
		this.position = position;
		this.texture = texture;

		view = new GUIStickView(position, texture, new Rect(), false);
		// The default controller reads both axes with a 0.1 dead zone; only the last constructor
		// takes the axis and dead zone from the caller.
		controller = new GUIStickController(position, StickAxis.XAndY, 0.1f);
	}

	public GUIStick(Rect position, Texture2D texture, Rect sourceRect, bool useSource)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRect = sourceRect;

		view = new GUIStickView(position, texture, sourceRect, useSource);
		controller = new GUIStickController(position, StickAxis.XAndY, 0.1f);
	}

	public GUIStick(Rect position, Texture2D texture,  Rect sourceRect, bool useSource, StickAxis axis, float deadZone)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRect = sourceRect;

		view = new GUIStickView(position, texture, sourceRect, useSource);
		controller = new GUIStickController(position, axis, deadZone);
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
