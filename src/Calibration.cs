using UnityEngine;

/// <summary>
/// Stand-in for the headset SDK's calibration, a device part that is not rebuilt here: the
/// calibration counts as done once the phone has lain still (the gyro's attitude unchanged) for
/// StillTime seconds, and then the main menu is loaded, as the scene's text says. Turning the
/// phone starts the count again.
/// </summary>
public class Calibration : MonoBehaviour
{
    public float StillTime = 3;

    private Quaternion attitude;
    private float time;

    void Start()
    {
        attitude = Input.gyro.attitude;
    }

    void Update()
    {
        if (!Input.gyro.attitude.Equals(attitude))
        {
            attitude = Input.gyro.attitude;
            time = 0;
            return;
        }
        time += Time.deltaTime;
        if (time >= StillTime)
        {
            Application.LoadLevel("Mainmenu");
        }
    }
}
