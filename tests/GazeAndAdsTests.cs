/*
 * Each test registers a scene builder with Host.AddScene, loads it with Host.Load, advances
 * simulated time with Host.Run, and then checks World's shared statics (cameraController,
 * optionsData, adManager) and the texture names recorded in Host.Draws. Because those statics
 * outlive a test, the constructor resets them before every test, and the "Statics" collection
 * keeps these tests from running in parallel with others that share them.
 */
using System.IO;
using GoogleMobileAds.Android;
using UnityEngine;
using Xunit;

namespace Tests
{
	// Gaze (CameraController + LookAbleGameObject) and the ad screen (AdmobPluginSceneNew +
	// AdManager + the ad service stand-in), each in a scene built here with its own World.
	[Collection("Statics")]
	public class GazeAndAdsTests
	{
		/// <summary>
		/// Each test gets a fresh Host, a World that initializes again, both ad failure switches
		/// off and its own empty temp folder for saved data. "StartSceneNew" is registered as an
		/// empty scene so a test can load it and then assert on its name.
		/// </summary>
		public GazeAndAdsTests()
		{
			Host.Reset();
			World.isInitialized = false;
			AdService.NoConnection = false;
			AdService.NoAnswer = false;
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Application.persistentDataPath);
			Host.AddScene("StartSceneNew", () => { });
		}

		private static Texture2D Tex(string name)
		{
			Texture2D t = new Texture2D(64, 64);
			t.name = name;
			return t;
		}

		private static bool Drawn(string name)
		{
			// Draws entries start with the texture name and a space, so the trailing space keeps
			// "Load" from matching "LoadAd_en".
			return Host.Draws.Exists(d => d.StartsWith(name + " "));
		}

		private static Camera Cam(string name, GameObject rig)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = rig.transform;
			return go.AddComponent<Camera>();
		}

		[Fact]
		public void AHeldLookClicksOnceAndALookAwayRestoresTheItem()
		{
			GameObject cube = null;
			Host.AddScene("Gaze", () =>
			{
				new GameObject("World").AddComponent<World>();
				GameObject rig = new GameObject("CameraRig");
				CameraController cc = rig.AddComponent<CameraController>();
				cc.NormalCamera = Cam("Camera", rig);
				cc.LeftEyeCamera = Cam("LeftEye", rig);
				cc.RightEyeCamera = Cam("RightEye", rig);
				cc.Fadenkreuz = Tex("Fadenkreuz");
				cc.LoadTexture = Tex("Load");
				cube = new GameObject("Cube");
				cube.transform.position = new Vector3(0, 0, 5);
				cube.AddComponent<BoxCollider>();
				cube.AddComponent<MeshRenderer>().material.color = new Color(0.2f, 0.2f, 0.2f);
				// A click toggles the crosshair: the option counts the clicks.
				cube.AddComponent<LAIntent>().intent = LAIntentEnum.Option_ToogleCrosshairs;
			});
			Host.Load("Gaze");

			// The cube at (0,0,5) lies straight ahead. After one second of gaze it is highlighted
			// (red 0.2 becomes 0.7) and the load bar is about half full.
			Host.Run(1f);
			Assert.Equal(0.7f, cube.renderer.material.color.r, 3);
			Assert.InRange(World.cameraController.LoadedValue, 0.4f, 0.6f);
			Assert.True(Drawn("Fadenkreuz"));
			Assert.True(Drawn("Load"));
			Assert.Equal(0.016f, World.cameraController.RightEyeCamera.transform.localPosition.x, 4);

			// By 2.2 s the click has fired once and turned the crosshair off. Another second of
			// the same gaze does not toggle it back, so a held look clicks only once.
			Host.Run(1.2f);
			Assert.False(World.optionsData.FadenkreuzActivated);
			Assert.False(Drawn("Fadenkreuz"));
			Host.Run(1f);
			Assert.False(World.optionsData.FadenkreuzActivated);

			// A 90° yaw turns the view to +x, off the cube, which drops the highlight and resets
			// the load bar.
			Host.Gyro = Quaternion.Euler(0, 90, 0);
			Host.Run(0.1f);
			Assert.Equal(0.2f, cube.renderer.material.color.r, 3);
			Assert.Equal(0f, World.cameraController.LoadedValue);
			Assert.False(Drawn("Load"));
		}

		private static void LoadAdScene()
		{
			Host.AddScene("Ads", () =>
			{
				new GameObject("World").AddComponent<World>();
				AdmobPluginSceneNew ads = new GameObject("Ads").AddComponent<AdmobPluginSceneNew>();
				foreach (string name in new[] { "Durovis", "VRAse", "Texture_en", "Texture_de", "No_Connection_en",
					"No_Connection_de", "LoadAd_en", "LoadAd_de", "StillLoadAd_en", "StillLoadAd_de" })
					typeof(AdmobPluginSceneNew).GetField(name).SetValue(ads, Tex(name));
			});
			Host.Load("Ads");
		}

		// A tap on the Durovis button (left quarter of the screen).
		private static void TapDurovis()
		{
			Host.Touches.Add(new Vector2(Screen.width / 4, Screen.height / 2));
			Host.Run(0.1f);
			Host.Touches.Clear();
			Host.Run(0.2f);
		}

		[Fact]
		public void LoadedAdsUnlockTheButtonsAndATapLoadsTheStart()
		{
			LoadAdScene();
			Host.Run(0.1f);
			Assert.True(World.adManager.BannerLoaded[0] && World.adManager.BannerLoaded[1]);
			Assert.True(Drawn("Texture_en"));
			Assert.True(Drawn("Durovis"));

			TapDurovis();
			Assert.Equal("StartSceneNew", Application.loadedLevelName);
			Assert.Equal(VRCameraIDEnum.Durovis, World.optionsData.ChosenVRCameraID);
		}

		[Fact]
		public void NoConnectionShowsTheNoticeAndQuitsAfterTenSeconds()
		{
			AdService.NoConnection = true;
			LoadAdScene();
			// 9.8 s falls just short of the ten-second quit and 10.2 s just past it.
			Host.Run(9.8f);
			Assert.True(World.adManager.NetworkException);
			Assert.True(Drawn("No_Connection_en"));
			Assert.False(Host.Quit);
			Host.Run(0.4f);
			Assert.True(Host.Quit);
		}

		[Fact]
		public void NoAnswerUnlocksTheButtonsAfterTenSeconds()
		{
			AdService.NoAnswer = true;
			LoadAdScene();
			TapDurovis();
			// With no answer from the service, the buttons stay locked, so the tap leaves the
			// scene unchanged and the loading notice shows.
			Assert.Equal("Ads", Application.loadedLevelName);
			Assert.True(Drawn("LoadAd_en"));

			Host.Run(10f);
			Assert.True(World.adManager.UnidentifiedException);
			Assert.True(Drawn("Durovis"));
			TapDurovis();
			Assert.Equal("StartSceneNew", Application.loadedLevelName);
		}
	}
}
