using UnityEngine;

/// <summary>
/// Wischfeld: PressedX / PressedY sind der Weg des Touches seit dem letzten Frame in Pixeln mal
/// padSensitivity, nach oben (kleineres GUI-y) positiv. 0 im ersten Frame eines Touches, ohne Touch
/// im Rechteck, in der Deadzone und für die ausgelassene Achse.
/// </summary>
public class GUIMousePadController
{
	private Rect position;
	private StickAxis axis;
	private float deadZone;
	private float padSensitivity;
	private float pressedX;
	private float pressedY;
	private bool wasTouched;
	private Vector2 lastTouch;

	public GUIMousePadController(Rect position, StickAxis axis, float deadZone, float padSensitivity)
	{
		this.position = position;
		this.axis = axis;
		this.deadZone = deadZone;
		this.padSensitivity = padSensitivity;
	}

	public float PressedX
	{
		get{return pressedX;}
	}

	public float PressedY
	{
		get{return pressedY;}
	}

	public void Update()
	{
		pressedX = 0f;
		pressedY = 0f;
		foreach (Vector2 touch in InputHelper.AllTouchesPositions)
		{
			if (position.Contains(touch))
			{
				if (wasTouched)
				{
					float x = (touch.x - lastTouch.x) * padSensitivity;
					float y = (lastTouch.y - touch.y) * padSensitivity;
					if (Mathf.Abs(x) >= deadZone && axis != StickAxis.Y) pressedX = x;
					if (Mathf.Abs(y) >= deadZone && axis != StickAxis.X) pressedY = y;
				}
				lastTouch = touch;
				wasTouched = true;
				return;
			}
		}
		wasTouched = false;
	}
}
