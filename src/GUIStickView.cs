/*
 * Draws the stick texture stretched over its rectangle. With useSourceRect set, it passes the
 * source rectangle to DrawHelper rather than to the texture-coordinate call the pad view uses.
 */
using UnityEngine;

public class GUIStickView {

	private Rect position;
	private Texture2D texture;
	private Rect sourceRect;
	private bool useSourceRect;
	private bool alphaBlend = true;
			
	public GUIStickView(Rect position, Texture2D texture, Rect sourceRect, bool useSourceRect)
	{
		this.position = position;
		this.texture = texture;
		this.sourceRect = sourceRect;
		this.useSourceRect = useSourceRect;
	}

	public void Draw()
	{
		if (!useSourceRect)
		{
			GUI.DrawTexture(position, texture, ScaleMode.StretchToFill, alphaBlend);
		}
		else
		{
			DrawHelper.DrawWithSourceRectangle(position, sourceRect, texture);
		}
	}
}
