using UnityEngine;

/// <summary>
/// What the player wants this physics step: jump, crouch and steer. Without VR the jump button
/// and the crouch toggle; in VR the head looks up to jump and down to crouch. In both the camera
/// turned left / right steers.
/// </summary>
public static class GameInput
{
    /// <summary>
    /// Head turn (degrees) that steers fully to one side.
    /// </summary>
    private const float FullSteerAngle = 40f;
    /// <summary>
    /// Smaller turns do not steer, so a resting head runs straight.
    /// </summary>
    private const float SteerDeadAngle = 5f;
    private const float JumpAngle = 25f;
    private const float CrouchAngle = 25f;

    /// <summary>
    /// True while a jump is wanted; CharacterMotor jumps when grounded.
    /// </summary>
    public static bool Jump { get; private set; }
    public static bool Crouch { get; private set; }
    /// <summary>
    /// -1 (left) .. 1 (right).
    /// </summary>
    public static float Steer { get; private set; }

    public static void Initialisiere()
    {
        Jump = false;
        Crouch = false;
        Steer = 0;
    }

    /// <summary>
    /// Runs once per physics step (FixedUpdate of TestGame or ThisGame).
    /// </summary>
    public static void Update()
    {
        float pitchUp = 0;
        float yaw = 0;
        if (World.cameraController != null)
        {
            // Unity gives 0..360: looking up 20 degrees reads 340.
            pitchUp = -Signed(World.cameraController.transform.localEulerAngles.x);
            yaw = Signed(World.cameraController.transform.localEulerAngles.y);
        }

        if (Mathf.Abs(yaw) < SteerDeadAngle)
        {
            Steer = 0;
        }
        else
        {
            Steer = Mathf.Clamp(yaw / FullSteerAngle, -1, 1);
        }

        if (World.optionsData.UseVR)
        {
            Jump = pitchUp > JumpAngle;
            Crouch = pitchUp < -CrouchAngle;
        }
        else
        {
            Jump = InputHelper.GetButtonState(0) == ButtonStateEnum.PressedEnter;
            Crouch = InputHelper.GetCheckButtonIsDown(0);
        }
    }

    /// <summary>
    /// 0..360 to -180..180.
    /// </summary>
    private static float Signed(float angle)
    {
        if (angle > 180)
        {
            return angle - 360;
        }
        return angle;
    }
}
