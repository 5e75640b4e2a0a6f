// The start: Unity can't run here, so this program does the engine's part. It registers the
// scenes in build order (composed in Scenes.cs, as no scene files exist), loads the scene named on
// the command line (by default the splash), runs the player loop at a fixed frame time and feeds
// the device from standard input, one command a line:
//   wait SECONDS   runs the game for that long
//   touch X Y      one finger down at screen pixels X, Y (from the top left, like the drawn rects)
//   release        lifts the finger
//   look NAME      turns the head (the gyro) to face the object NAME
//   show           prints the scene's name, where the camera stands, every active text and the
//                  textures drawn last frame
// It prints each Debug.Log line and each scene load, and ends at the end of input or on Quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        int first = 0;
        for (; first < args.Length && args[first].StartsWith("--"); first++)
        {
            if (args[first] == "--offline") GoogleMobileAds.Android.AdService.NoConnection = true;
            else if (args[first] == "--no-answer") GoogleMobileAds.Android.AdService.NoAnswer = true;
            else if (args[first] == "--german") Application.systemLanguage = SystemLanguage.German;
            else Console.WriteLine("unknown option " + args[first]);
        }
        Host.Load(first < args.Length ? args[first] : "SplashScreen");
        Console.WriteLine("scene " + Application.loadedLevelName);
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
            Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        if (Host.Quit) Console.WriteLine("quit");
    }

    public static void Command(string[] words)
    {
        if (words.Length == 0) return;
        if (words[0] == "wait")
        {
            float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
            for (float t = 0; t < seconds - 0.001f && !Host.Quit; t += Time.deltaTime)
            {
                string scene = Application.loadedLevelName;
                Host.Frame();
                if (scene != Application.loadedLevelName) Console.WriteLine("scene " + Application.loadedLevelName);
            }
        }
        else if (words[0] == "touch")
        {
            Host.Touches.Clear();
            Host.Touches.Add(new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), Screen.height - float.Parse(words[2], CultureInfo.InvariantCulture)));
        }
        else if (words[0] == "release") Host.Touches.Clear();
        else if (words[0] == "look")
        {
            GameObject target = GameObject.Find(words[1]);
            if (target == null) Console.WriteLine("no object " + words[1]);
            else Host.Gyro = Quaternion.LookRotation(target.transform.position - World.cameraController.InUseCamera.transform.position);
        }
        else if (words[0] == "show")
        {
            Console.WriteLine("scene " + Application.loadedLevelName);
            if (World.cameraController != null) Console.WriteLine("camera " + World.cameraController.transform.position);
            foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType<TextMesh>())
                if (text.text.Length > 0) Console.WriteLine("text " + text.name + ": " + text.text.Replace("\n", " | "));
            foreach (string draw in Host.Draws) Console.WriteLine("draw " + draw);
        }
        else Console.WriteLine("unknown command " + words[0]);
    }
}
