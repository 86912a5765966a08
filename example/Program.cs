/*
 * Drives the scripts from the command line in place of the engine: an optional first argument such
 * as 1920x1200 sets the screen size, then either the showAd screen or the menu with its share
 * helper is built, and each later argument is played as one frame of Update followed by OnGUI on
 * the active objects.
 */
using UnityEngine;

/// <summary>Plays the engine's part: lays out the menu, or showAd, scene and runs a frame a step.</summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0].Contains('x'))
        {
            // For 1920x1200 this gives width 1920 and height 1200, and the size argument is then
            // dropped so it is not played as a frame.
            Screen.width = int.Parse(args[0].Split('x')[0]);
            Screen.height = int.Parse(args[0].Split('x')[1]);
            args = args[1..];
        }
        // With no arguments FirstOrDefault gives null, so the menu scene loads.
        LoadScene(args.FirstOrDefault() == "showAd");
        foreach (string step in args.SkipWhile(a => a == "showAd"))
            RunFrame(step);
    }

    public static void LoadScene(bool showAdScreen)
    {
        GameObject.scene.Clear();
        if (showAdScreen)
            new GameObject("showAd").AddComponent<showAd>();
        else
        {
            new GameObject("Share").AddComponent<Share>();
            menu menu = new GameObject("Menu").AddComponent<menu>();
            menu.MenuAudio = new GameObject("MenuAudio");
            menu.titleR = new Rect(340, 60, 600, 200);
            menu.missionBtnR = new Rect(490, 330, 300, 120);
            menu.musicOnTextR = new Rect(40, 660, 100, 100);
            menu.texSoundOnR = new Rect(160, 660, 100, 100);
            menu.btnShareR = new Rect(900, 660, 100, 100);
            menu.texAppR = new Rect(1020, 660, 100, 100);
            menu.texShareR = new Rect(1140, 660, 100, 100);
        }
        // ToList takes a copy because Start may create objects, and each new GameObject adds
        // itself to the scene list.
        foreach (GameObject gameObject in GameObject.scene.ToList())
            gameObject.SendMessage("Start");
    }

    public static void RunFrame(string step)
    {
        Console.WriteLine("frame " + step);
        string[] point = step.Split(',');
        Input.click = point.Length == 2 ? new Vector3(int.Parse(point[0]), int.Parse(point[1]), 0) : null;
        // A step that is neither a point nor "-" must be a KeyCode name such as Escape; "-" plays
        // a frame with no input.
        Input.key = point.Length == 2 || step == "-" ? null : Enum.Parse<KeyCode>(step);
        foreach (GameObject gameObject in GameObject.scene.Where(o => o.activeSelf).ToList())
            gameObject.SendMessage("Update");
        // The active filter runs again here, so an object deactivated during Update draws nothing
        // this frame.
        foreach (GameObject gameObject in GameObject.scene.Where(o => o.activeSelf).ToList())
        {
            // The engine resets the GUI's matrix before each OnGUI.
            GUI.matrix = Matrix4x4.identity;
            gameObject.SendMessage("OnGUI");
        }
    }
}
