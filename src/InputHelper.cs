/*
 * Static input layer that hides whether look and touch input comes from the mouse, from touches,
 * or from values pushed in through setters. Update refreshes AllTouchesPositions and
 * lastMousePosition, and other code reads those fields afterwards. GetAxis switches between
 * Unity's mouse axes and stored values depending on World.optionsData. Button states are written
 * with setters and read back through range-checked getters. EmulateVRCamera turns mouse-like
 * deltas into yaw and pitch on a transform.
 */
using UnityEngine;

public class InputHelper
{
    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
    public static UnityEngine.Vector2 lastMousePosition = new UnityEngine.Vector2();
    /// <summary>
    /// Both arrays hold a single entry, so index 0 is the only slot. The getters return None or
    /// false beyond it, while setButton and setCheckButton write without a range check.
    /// </summary>
    private static ButtonStateEnum[] buttonStates = new ButtonStateEnum[1];
    private static bool[] checkButtonsDown = new bool[1];
    public static Vector2[] AllTouchesPositions = new Vector2[0];
    public static Touch[] getAllTouches()
    {
        Touch[] returnTouch = new Touch[Input.touchCount];
        for (int i = 0; i < Input.touchCount; i++)
        {
            returnTouch[i] = Input.GetTouch(i);
        }
        return returnTouch;
    }
    
    /// <summary>
    /// With adjustY the y coordinate becomes Screen.height - y, giving a top-left origin instead of
    /// Unity's bottom-left one. On WebGL a held left mouse button stands in for a single touch, and
    /// no button gives an empty array.
    /// </summary>
    private static Vector2[] getAllTouchesPositions(bool adjustY)
    {
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            if (Input.GetMouseButton(0))
            {
                if(adjustY)
                {
                    return new Vector2[] { new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
                }
                else
                {
                    return new Vector2[] { new Vector2(Input.mousePosition.x, Input.mousePosition.y) };
                }
            }
            else
            {
                return new Vector2[0];
            }
        }
        Vector2[] returnTouch = new Vector2[Input.touchCount];
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (adjustY)
            {
                returnTouch[i] = new Vector2(Input.GetTouch(i).position.x, Screen.height - Input.GetTouch(i).position.y);
            }
            else
            {
                returnTouch[i] = Input.GetTouch(i).position;
            }
        }
        return returnTouch;
    }
    private static float mouseYAxe = 0.0f;
    private static float mouseXAxe = 0.0f;
    /// <summary>
    /// Only "Mouse X" and "Mouse Y" are recognized; any other name yields 0. In VR or with mouse
    /// control the live Unity axis is read; otherwise it returns the last value passed to
    /// setMouseAxis, which stays until set again.
    /// </summary>
    public static float GetAxis(string axis)
    {
        if (axis == "Mouse Y")
        {
            if (World.optionsData.UseVR || World.optionsData.NonVRControllKind == NonVRControllType.Mouse)
            {
                return Input.GetAxis("Mouse Y");
            }
            else
            {
                return mouseYAxe;
            }
        }
        else if (axis == "Mouse X")
        {
            if (World.optionsData.UseVR || World.optionsData.NonVRControllKind == NonVRControllType.Mouse)
            {
                return Input.GetAxis("Mouse X");
            }
            else
            {
                return mouseXAxe;
            }
        }
        return 0.0f;
    }

    public static ButtonStateEnum GetButtonState(int index)
    {
        if (buttonStates.Length > index)
        {
            return buttonStates[index];
        }
        return ButtonStateEnum.None;
    }
    public static bool GetCheckButtonIsDown(int index)
    {
        if (checkButtonsDown.Length > index)
        {
            return checkButtonsDown[index];
        }
        return false;
    }
    public static void setMouseAxis(float x, float y)
    {
        mouseXAxe = x;
        mouseYAxe = y;
    }
    public static void setButton(int index, ButtonStateEnum state)
    {
        buttonStates[index] = state;
    }
    public static void setCheckButton(int index, bool isDown)
    {
        checkButtonsDown[index] = isDown;
    }
    /// <summary>
    /// Stores touch positions with the flipped y, so readers of AllTouchesPositions get
    /// top-left-origin coordinates.
    /// </summary>
    public static void Update()
    {
        AllTouchesPositions = getAllTouchesPositions(true);
        lastMousePosition = Input.mousePosition;
    }
    /// <summary>
    /// rotationY is passed by value, so the caller must keep the returned w component and pass it
    /// back next time to accumulate pitch. Example: rotationY 85, y 10 and sensitivity 1 give 95,
    /// clamped to 90, and a local x angle of -90. The MouseX mode only yaws and hands rotationY
    /// back unchanged.
    /// </summary>
    public static UnityEngine.Vector4 EmulateVRCamera(UnityEngine.Transform transform, float x, float y, float sensitivity, RotationAxes axes, float rotationY)
    {
        if (axes == RotationAxes.MouseXAndY)
        {
            // Read the mouse input axis
            float rotationX = transform.localEulerAngles.y + x * sensitivity;

            rotationY += y * sensitivity;
            rotationY = Mathf.Clamp(rotationY, -90f, 90f);

            transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0, x * sensitivity, 0);
        }
        else
        {
            rotationY += y * sensitivity;
            rotationY = Mathf.Clamp(rotationY, -90f, 90f);

            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
        }
        return new Vector4(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z, rotationY);
    }
}
