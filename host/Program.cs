// The start: plays Unity's part for the game's scripts. It registers the scenes, loads the first
// one and reads typed commands, one a line, from standard input.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Scenes must be registered before the first load, because LoadNow picks the scene builder
        // by name from the registered list. After that, each input line runs one command until
        // input ends or quit is given.
        Scenes.Register();
        Engine.LoadNow("Loading");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting into at most two parts keeps spaces inside the argument, so "click 100
            // Coins" targets the object named "100 Coins".
            string[] parts = line.Trim().Split(' ', 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            // Blank lines and lines starting with # are skipped before the echo, so a command file
            // can carry notes.
            if (parts[0] == "" || parts[0].StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            switch (parts[0])
            {
                case "click":
                    // A click is followed by 0.1 s of frames, which is 5 steps of 0.02 s, so
                    // Start, Update and coroutines react before the next command is read.
                    if (Engine.Click(arg)) Engine.Run(0.1);
                    else Console.WriteLine("nothing to click there: " + arg);
                    break;
                case "swipe":
                    // "left" drags from x 500 to x 100, a delta of -400 that Swipe reads as
                    // SwipeLeft. Any other argument drags the opposite way.
                    if (arg == "left") Engine.Drag(new Vector3(500, 500, 0), new Vector3(100, 500, 0));
                    else Engine.Drag(new Vector3(100, 500, 0), new Vector3(500, 500, 0));
                    Engine.Run(0.1);
                    break;
                case "wait":
                    Engine.Run(double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "show":
                    GameObject found = Engine.Lookup(arg);
                    // The result is absent when no object has that name and inactive when the
                    // object is not active in the hierarchy. Otherwise it is the object's text or
                    // sprite name, or just active.
                    Console.WriteLine(arg + ": " + (found == null ? "absent" : !found.activeInHierarchy ? "inactive" : TextOf(found) ?? "active"));
                    break;
                case "look":
                    Console.WriteLine("scene " + Engine.SceneName);
                    foreach (GameObject go in Engine.Active)
                    {
                        string text = TextOf(go);
                        Console.WriteLine("  " + go.name + (text != null ? ": " + text : "") + (Engine.Clickable(go) ? "  [click]" : ""));
                    }
                    break;
                case "pause":
                    // Pause sends the focus loss before the pause, and resume undoes the two in
                    // reverse order.
                    Engine.Broadcast("OnApplicationFocus", false);
                    Engine.Broadcast("OnApplicationPause", true);
                    break;
                case "resume":
                    Engine.Broadcast("OnApplicationPause", false);
                    Engine.Broadcast("OnApplicationFocus", true);
                    break;
                case "quit":
                    // Quit lets the scripts handle OnApplicationQuit, then leaves Main without
                    // reading more input.
                    Engine.Broadcast("OnApplicationQuit", null);
                    return;
                default:
                    Console.WriteLine("commands: click NAME, swipe left|right, wait SECONDS, show NAME, look, pause, resume, quit");
                    break;
            }
        }
    }

    static string TextOf(GameObject go)
    {
        // A label shows its text; an image shows the name of its sprite.
        string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TextMeshProUGUI>()?.text
            ?? (go.GetComponent<Image>()?.sprite ?? go.GetComponent<SpriteRenderer>()?.sprite)?.name;
        // Newlines are escaped so each object's report stays on one output line.
        return text?.Replace("\n", "\\n");
    }
}
