/*
 * Draws a button texture through DrawHelper, choosing the pressed or idle source rectangle by the
 * flag passed to Draw.
 */
using UnityEngine;

public class GUIButtonView 
{
	private Rect position;
	private Texture2D mainTexture;
	
	private Rect idleSourceRect;
	private Rect pressedSourceRect;

	public GUIButtonView(Rect position, Texture2D mainTexture)
	{
		this.position = position;
		this.mainTexture = mainTexture;
		
		// Without given source rectangles, both states get the same rectangle (0, 0, 1, 1), so
		// pressed and idle draw alike.
		idleSourceRect = new Rect(0, 0, 1, 1);
		pressedSourceRect = new Rect(0, 0, 1, 1);
	}

	public GUIButtonView(Rect position, Texture2D mainTexture, Rect idleSourceRect, Rect pressedSourceRect)
	{
		this.position = position;
		this.mainTexture = mainTexture;
		this.idleSourceRect = idleSourceRect;
		this.pressedSourceRect = pressedSourceRect;
	}

	public void Draw(bool pressed)
	{
		if (pressed)
		{
			DrawHelper.DrawWithSourceRectangle(position, pressedSourceRect, mainTexture);
		}
		else
		{
			DrawHelper.DrawWithSourceRectangle(position, idleSourceRect, mainTexture);
		}
	}
}
