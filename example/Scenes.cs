using UnityEngine;

/// <summary>
/// The scenes in build order, composed as Unity's scene files would hold them: no scene files
/// exist, so each scene is a short builder of GameObjects with the game's own components and the
/// values an inspector would hold. Art is a blank placeholder named after the field it fills.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Host.AddScene("SplashScreen", SplashScreen);
        Host.AddScene("AdmobPluginSceneNew", AdmobPluginSceneNew);
        Host.AddScene("StartPluginScene", StartPluginScene);
        Host.AddScene("StartSceneNew", StartSceneNew);
        Host.AddScene("Mainmenu", Mainmenu);
        Host.AddScene("OptionScene", OptionScene);
        Host.AddScene("GameOver", GameOver);
        Host.AddScene("Calibrate", Calibrate);
        Host.AddScene("DemoEndScene", World);
        Host.AddScene("GameScene", GameScene);
        Host.AddScene("GameOver2", GameOver2);
        Host.AddScene("BallScene", BallScene);
    }

    public static Texture2D Tex(string name) { return new Texture2D(256, 256) { name = name }; }

    public static Material Mat(string name) { return new Material { name = name }; }

    public static GameObject Part(string name, Transform parent, Vector3 position, Vector3 scale)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = position;
        go.transform.localScale = scale;
        return go;
    }

    /// <summary>A solid box that is drawn.</summary>
    public static GameObject Box(string name, Transform parent, Vector3 position, Vector3 scale)
    {
        GameObject go = Part(name, parent, position, scale);
        go.AddComponent<BoxCollider>();
        go.AddComponent<MeshRenderer>();
        return go;
    }

    public static TextMesh Text(string name, Transform parent, Vector3 position, string text)
    {
        TextMesh mesh = Part(name, parent, position, Vector3.one).AddComponent<TextMesh>();
        mesh.gameObject.AddComponent<MeshRenderer>();
        mesh.text = text;
        return mesh;
    }

    /// <summary>Every scene holds World: it loads the saved data and refreshes the touches.</summary>
    public static void World() { new GameObject("World").AddComponent<World>(); }

    /// <summary>The camera rig of the 3D scenes (the plain camera and the two eye cameras) and the touch controls.</summary>
    public static CameraController CameraRig(Transform parent, Vector3 position)
    {
        GameObject rig = Part("CameraRig", parent, position, Vector3.one);
        CameraController controller = rig.AddComponent<CameraController>();
        rig.AddComponent<MouseLook>();
        controller.NormalCamera = Part("Camera", rig.transform, Vector3.zero, Vector3.one).AddComponent<Camera>();
        controller.NormalCamera.tag = "MainCamera";
        controller.LeftEyeCamera = Part("LeftEye", rig.transform, Vector3.zero, Vector3.one).AddComponent<Camera>();
        controller.RightEyeCamera = Part("RightEye", rig.transform, Vector3.zero, Vector3.one).AddComponent<Camera>();
        controller.Fadenkreuz = Tex("Fadenkreuz");
        controller.LoadTexture = Tex("LoadTexture");
        new GameObject("NonVRController").AddComponent<NonVRController>().controls_Texture = Tex("controls_Texture");
        return controller;
    }
}
