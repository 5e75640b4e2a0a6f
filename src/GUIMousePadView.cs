/*
 * Draws the pad texture with alpha blending. Without useSourceRect it is stretched whole over its
 * rectangle. With it set, only the part given by sourceRect as normalized texture coordinates is
 * drawn.
 */
using UnityEngine;

public class GUIMousePadView
{
	private Rect position;
	private Texture2D texture;
	private Rect sourceRect;
	private bool useSourceRect;
	private bool alphaBlend = true;
			
	public GUIMousePadView(Rect position, Texture2D texture, Rect sourceRect, bool useSourceRect)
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
			GUI.DrawTextureWithTexCoords(position, texture, sourceRect, alphaBlend);
		}
	}
}
