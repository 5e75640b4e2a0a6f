using UnityEngine;

/// <summary>
/// Schalter: jeder neue Touch im Rechteck kehrt Pressed um; gehalten ändert sich nichts.
/// </summary>
public class GUICheckButtonController
{
	private Rect position;
	private bool pressed;
	private bool wasTouched;

	public GUICheckButtonController(Rect position)
	{
		this.position = position;
	}

	public bool Pressed
	{
		get{return pressed;}
	}

	public void Update()
	{
		bool touched = false;
		foreach (Vector2 touch in InputHelper.AllTouchesPositions)
		{
			if (position.Contains(touch)) touched = true;
		}

		if (touched && !wasTouched) pressed = !pressed;
		wasTouched = touched;
	}
}
