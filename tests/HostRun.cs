using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

// Runs the built host as a child process on a fresh save folder, with a command script on stdin.
static class HostRun
{
    public static string NewSaveFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // A save folder holding a returning player's save: played, claimed, last seen now, story done.
    public static string SaveFolder(Action<PlayerData> set)
    {
        var data = new PlayerData { HasPlayed = true, Claimed = true, LastPlayed = DateTime.Now, BaseMultiplier = 1, TutorialStage = 48 };
        set(data);
        string dir = NewSaveFolder();
        using (var file = File.Create(Path.Combine(dir, "playersave.dat"))) new XmlSerializer(typeof(PlayerData)).Serialize(file, data);
        return dir;
    }

    public static PlayerData ReadSave(string dir)
    {
        using var file = File.OpenRead(Path.Combine(dir, "playersave.dat"));
        return (PlayerData)new XmlSerializer(typeof(PlayerData)).Deserialize(file);
    }

    // Plays the script once the loading screen has passed into the game.
    public static string Play(string script, string saveFolder = null) => Run("wait 5\n" + script, saveFolder);

    public static string Run(string script, string saveFolder = null)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "host.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["GAME_SAVE_DIR"] = saveFolder ?? NewSaveFolder();
        using Process host = Process.Start(start);
        host.StandardInput.Write(script.Replace("\r", "") + "\nquit\n");
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }

    // Every value that `show NAME` printed, in order.
    public static string[] Shown(string output, string name) =>
        Regex.Matches(output, "^" + Regex.Escape(name) + ": (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value.TrimEnd('\r')).ToArray();

    public static string Repeat(string line, int times) => string.Concat(Enumerable.Repeat(line + "\n", times));
}
