using UnityEngine;

/// <summary>
/// Sits on the camera rig. Switches to the eye cameras (VR) or the plain camera, casts the look ray
/// each physics step onto the LookAbleGameObjects, turns the rig with the gyro and draws the
/// crosshair and the look progress.
/// </summary>
public class CameraController : MonoBehaviour
{
	private const float LookRayLength = 100.0f;

	public Camera NormalCamera;
	public Camera LeftEyeCamera;
	public Camera RightEyeCamera;

	public Texture2D Fadenkreuz;
	public Texture2D LoadTexture;

	/// <summary>
	/// Look progress toward the click, 0..1; set by the LookAbleGameObject the ray hits.
	/// </summary>
	[HideInInspector]
	public float LoadedValue;

	public Camera InUseCamera
	{
		get
		{
			if (World.optionsData.UseVR) return LeftEyeCamera;
			return NormalCamera;
		}
	}

	public Vector3 LookDirection
	{
		get { return transform.forward; }
	}

	void Awake()
	{
		// Every scene has its own rig; the newest one is the one in use.
		World.cameraController = this;
	}

	void Start()
	{
		NormalCamera.gameObject.SetActive(!World.optionsData.UseVR);
		LeftEyeCamera.gameObject.SetActive(World.optionsData.UseVR);
		RightEyeCamera.gameObject.SetActive(World.optionsData.UseVR);
		setIDP();
	}

	void Update()
	{
		if (World.optionsData.UseGyro)
		{
			transform.localRotation = Input.gyro.attitude;
		}
	}

	/// <summary>
	/// One look ray per physics step, as LookAbleGameObject counts its look time.
	/// </summary>
	void FixedUpdate()
	{
		RaycastHit hit;
		if (Physics.Raycast(InUseCamera.transform.position, LookDirection, out hit, LookRayLength))
		{
			LookAbleGameObject lookAble = hit.collider.GetComponent<LookAbleGameObject>();
			if (lookAble != null)
			{
				lookAble.HitByLookRay(hit, this);
				return;
			}
		}
		LoadedValue = 0.0f;
	}

	/// <summary>
	/// Puts the eye cameras IPD apart, half to each side.
	/// </summary>
	public void setIDP()
	{
		Vector3 left = LeftEyeCamera.transform.localPosition;
		Vector3 right = RightEyeCamera.transform.localPosition;
		LeftEyeCamera.transform.localPosition = new Vector3(-World.optionsData.IPD / 2, left.y, left.z);
		RightEyeCamera.transform.localPosition = new Vector3(World.optionsData.IPD / 2, right.y, right.z);
	}

	void OnGUI()
	{
		if (World.optionsData.FadenkreuzActivated)
		{
			DrawHelper.DrawBoolSplitScreen(World.optionsData.UseVR, Vector2.zero, Fadenkreuz);
		}
		if (LoadedValue > 0.0f)
		{
			// The progress mark grows from the centre to its full size as the click nears.
			Vector2 size = new Vector2(LoadTexture.width, LoadTexture.height) * Mathf.Clamp01(LoadedValue);
			DrawHelper.DrawBoolSplitScreen(World.optionsData.UseVR, Vector2.zero, size, LoadTexture);
		}
	}
}
