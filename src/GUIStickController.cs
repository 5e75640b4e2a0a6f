using UnityEngine;

/// <summary>
/// Stick: PressedX / PressedY in -1..1 aus dem Abstand des Touches zur Mitte des Rechtecks, bezogen
/// auf die halbe Breite / Höhe. Nach oben (kleineres GUI-y) ist PressedY positiv. 0 in der Deadzone,
/// für die ausgelassene Achse und ohne Touch im Rechteck.
/// </summary>
public class GUIStickController
{
	private Rect position;
	private StickAxis axis;
	private float deadZone;
	private float pressedX;
	private float pressedY;

	public GUIStickController(Rect position, StickAxis axis, float deadZone)
	{
		this.position = position;
		this.axis = axis;
		this.deadZone = deadZone;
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
				float x = (touch.x - position.center.x) / (position.width / 2f);
				float y = (position.center.y - touch.y) / (position.height / 2f);
				if (Mathf.Abs(x) >= deadZone && axis != StickAxis.Y) pressedX = x;
				if (Mathf.Abs(y) >= deadZone && axis != StickAxis.X) pressedY = y;
				return;
			}
		}
	}
}
