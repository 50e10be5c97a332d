using System;
using System.Diagnostics;
using System.IO;

// Runs the built host as a child process on a fresh save folder, with a command script on stdin.
static class HostRun
{
    public static string NewSaveFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static string Play(string script, string saveFolder = null)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "host.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        start.Environment["GAME_SAVE_DIR"] = saveFolder ?? NewSaveFolder();
        using Process host = Process.Start(start);
        host.StandardInput.Write(script.Replace("\r", ""));
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }
}
