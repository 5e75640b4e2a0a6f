using UnityEngine;

public static partial class Scenes
{
    static void SplashScreen() { World(); }
    static void AdmobPluginSceneNew() { World(); }
    static void StartPluginScene() { World(); }
    static void StartSceneNew() { World(); }
    static void Mainmenu() { World(); }
    static void OptionScene() { World(); }
    static void GameOver() { World(); }
}
