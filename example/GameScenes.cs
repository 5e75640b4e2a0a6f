using UnityEngine;

public static partial class Scenes
{
    static void GameScene() { World(); }
    static void GameOver2() { World(); }
    static void BallScene() { World(); }
}
