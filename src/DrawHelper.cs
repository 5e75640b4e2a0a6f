/*
 * Draws GUI textures in one of two layouts: once, centred on screen, or twice, centred in the left
 * and right halves for a split screen. It can also stretch a chosen part of a texture to fill a
 * rectangle. The split variants place each copy relative to its half's centre and otherwise repeat
 * the single drawing.
 */
using UnityEngine;

public class DrawHelper
{
	public static void DrawBoolSplitScreen(bool splitScreen, Vector2 position, Texture texture)
	{
		DrawHelper.DrawBoolSplitScreen(splitScreen, position, new Vector2(texture.width, texture.height), texture);
	}

	public static void DrawBoolSplitScreen(bool splitScreen, Vector2 position, Vector2 dimension, Texture texture)
	{
		if (position.x > 1f)
		{
			position.x = 1f;
		}
		if (position.x < -1f)
		{
			position.x = -1f;
		}
		if (position.y > 1f)
		{
			position.y = 1f;
		}
		if (position.y < -1f)
		{
			position.y = -1f;
		}
		// Position is clamped to -1..1 and scaled to half the screen. For example, screen width
		// 800, texture 100 and x 0.5 give offset 200 and a left edge of (800-100+400)/2 = 550. In
		// split mode the offset is halved.
		float offsetX = Screen.width / 2 * position.x;
		float offsetY = Screen.height / 2 * position.y;
		if (splitScreen)
		{
			GUI.DrawTexture(new Rect((Screen.width - 2f * dimension.x + 2f * offsetX) / 4f, (Screen.height - dimension.y + 2f * offsetY) / 2f, dimension.x, dimension.y), texture);
			GUI.DrawTexture(new Rect((3 * Screen.width - 2f * dimension.x + 2f * offsetX) / 4f, (Screen.height - dimension.y + 2f * offsetY) / 2f, dimension.x, dimension.y), texture);
		}
		else
		{
			GUI.DrawTexture(new Rect((Screen.width - dimension.x + 2f * offsetX) / 2f, (Screen.height - dimension.y + 2f * offsetY) / 2f, dimension.x, dimension.y), texture);
		}
	}

	public static void DrawWithSourceRectangle(Rect position, Rect sourceRect, Texture texture)
	{
		GUI.BeginGroup(new Rect(position.x, position.y, position.width, position.height));
		// sourceRect is given in texture fractions. The whole texture is scaled so the chosen part
		// fills position and is shifted by that part's origin, and the group clips the rest. For
		// example, source (0.5, 0, 0.5, 1) at width 100 draws the texture 200 wide at x -100.
		float scaleX = position.width / texture.width / sourceRect.width;
		float scaleY = position.height / texture.height / sourceRect.height;
		GUI.DrawTexture(new Rect(-(texture.width * sourceRect.x) * scaleX, -(texture.height * sourceRect.y) * scaleY, texture.width * scaleX, texture.height * scaleY), texture);
		GUI.EndGroup();
	}

	public static void DrawSplitWithSource(bool split, Rect position, Rect sourceRect, Texture texture)
	{
		if (split)
		{
			// Here position.x and y offset the top-left corner from each half's centre.
			Rect leftPosition = new Rect(Screen.width / 4 + position.x, Screen.height / 2 + position.y, position.width, position.height);
			Rect rightPosition = new Rect(3 * Screen.width / 4 + position.x, Screen.height / 2 + position.y, position.width, position.height);
			DrawHelper.DrawWithSourceRectangle(leftPosition, sourceRect, texture);
			DrawHelper.DrawWithSourceRectangle(rightPosition, sourceRect, texture);
		}
		else
		{
			Rect centredPosition = new Rect(Screen.width / 2 + position.x, Screen.height / 2 + position.y, position.width, position.height);
			DrawHelper.DrawWithSourceRectangle(centredPosition, sourceRect, texture);
		}
	}
}
