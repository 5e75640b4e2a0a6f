using System.IO;
using UnityEngine;

namespace Tests
{
	/// <summary>Starts the program on a scene as the example registers it, and plays the device.</summary>
	public static class Scene
	{
		/// <summary>A first start of the program: nothing saved yet.</summary>
		public static void Start(string name)
		{
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Restart(name);
		}

		/// <summary>A new start of the program that keeps what was saved.</summary>
		public static void Restart(string name)
		{
			Host.Reset();
			World.isInitialized = false;
			Scenes.Register();
			Host.Load(name);
		}

		/// <summary>A tap at screen pixels from the top left, as the example's touch command.</summary>
		public static void Tap(float x, float y)
		{
			Host.Touches.Add(new Vector2(x, Screen.height - y));
			Host.Run(0.1f);
			Host.Touches.Clear();
			Host.Run(0.1f);
		}

		/// <summary>Turns the head (the gyro) to face the object, as the example's look command.</summary>
		public static void Look(string name)
		{
			Host.Gyro = Quaternion.LookRotation(GameObject.Find(name).transform.position - World.cameraController.InUseCamera.transform.position);
		}
	}
}
