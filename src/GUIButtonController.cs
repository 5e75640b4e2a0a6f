using UnityEngine;

/// <summary>
/// Verfolgt, ob ein Touch im Rechteck liegt: None -> PressedEnter (erstes Frame) -> PressedStay
/// (gehalten) -> PressedEnd (das Frame nach dem Loslassen) -> None.
/// </summary>
public class GUIButtonController
{
	private Rect position;
	private ButtonStateEnum buttonState = ButtonStateEnum.None;

	public GUIButtonController(Rect position)
	{
		this.position = position;
	}

	public ButtonStateEnum ButtonState
	{
		get{return buttonState;}
		set{buttonState = value;}
	}

	/// <summary>
	/// True while a touch is inside the rectangle.
	/// </summary>
	public bool Pressed
	{
		get{return buttonState == ButtonStateEnum.PressedEnter || buttonState == ButtonStateEnum.PressedStay;}
	}

	public void Update()
	{
		bool touched = false;
		foreach (Vector2 touch in InputHelper.AllTouchesPositions)
		{
			if (position.Contains(touch)) touched = true;
		}

		if (touched)
		{
			if (buttonState == ButtonStateEnum.PressedEnter || buttonState == ButtonStateEnum.PressedStay)
				buttonState = ButtonStateEnum.PressedStay;
			else
				buttonState = ButtonStateEnum.PressedEnter;
		}
		else
		{
			if (buttonState == ButtonStateEnum.PressedEnter || buttonState == ButtonStateEnum.PressedStay)
				buttonState = ButtonStateEnum.PressedEnd;
			else
				buttonState = ButtonStateEnum.None;
		}
	}
}
