using UnityEngine;

/// <summary>
/// Runs the player forward along +z, steers sideways, jumps from the ground and falls. A floor
/// that moves (the transporter) carries the player standing on it.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour
{
    /// <summary>
    /// Forward speed per difficulty (veryEasy .. veryHard), units per second.
    /// </summary>
    private static readonly float[] Speeds = new float[] { 5f, 6f, 7f, 8f, 9f };
    private const float SteerSpeed = 4f;
    private const float JumpSpeed = 8f;
    private const float Gravity = 20f;
    /// <summary>
    /// Crouching runs at half speed.
    /// </summary>
    private const float CrouchSpeedFactor = 0.5f;

    private CharacterController controller;
    private float forwardSpeed;
    private float verticalSpeed;
    private bool movementEnabled = true;
    /// <summary>
    /// The floor the player landed on in the last step, and where that floor was then.
    /// </summary>
    private Transform floor;
    private Vector3 floorPosition;

    void Start()
    {
        controller = GetComponent<CharacterController>();
        forwardSpeed = Speeds[(int)TestGame.difficulty];
    }

    void FixedUpdate()
    {
        if (!movementEnabled)
        {
            return;
        }

        if (floor != null)
        {
            transform.position += floor.position - floorPosition;
        }
        floor = null;

        if (controller.isGrounded)
        {
            verticalSpeed = 0;
            if (GameInput.Jump)
            {
                verticalSpeed = JumpSpeed;
            }
        }
        verticalSpeed -= Gravity * Time.deltaTime;

        float speed = forwardSpeed;
        if (GameInput.Crouch)
        {
            speed *= CrouchSpeedFactor;
        }
        controller.Move(new Vector3(GameInput.Steer * SteerSpeed, verticalSpeed, speed) * Time.deltaTime);
    }

    /// <summary>
    /// Sent by the CharacterController for the box it lands on.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        floor = hit.collider.transform;
        floorPosition = floor.position;
    }

    /// <summary>
    /// Stops the player where it is (no falling either) or lets it run again from rest.
    /// </summary>
    public void EnableMovement(bool enable)
    {
        movementEnabled = enable;
        verticalSpeed = 0;
        floor = null;
    }

    /// <summary>
    /// Adds part of the step from this difficulty's speed to the next one's; very hard has no
    /// next step.
    /// </summary>
    public void AddSpeedDiff(int difficulty, float part)
    {
        if (difficulty < Speeds.Length - 1)
        {
            forwardSpeed += (Speeds[difficulty + 1] - Speeds[difficulty]) * part;
        }
    }
}
