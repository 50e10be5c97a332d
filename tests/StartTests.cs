/*
 * Launches with no save through HostRun.Run, then checks the loading screen and the first Game
 * scene listing, including its starting jewels, daily bonus, opening story text and clickable
 * tapping overlay.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void LoadingScreenLeadsToAFirstLaunchWithJewelsBannerAndStory()
    {
        string output = HostRun.Run("wait 1\nshow LoadingBarText\nshow Hints\nwait 4\nlook\nwait 60");

        // The loading percentage has two digits one second in.
        Assert.Matches(@"^\d\d%$", HostRun.Shown(output, "LoadingBarText")[0]);
        Assert.DoesNotContain(HostRun.Shown(output, "Hints")[0], new[] { "absent", "inactive" });
        Assert.Contains("scene Game", output);
        Assert.Contains("  JewelsText: 10", output);
        Assert.Contains("  DailyTrackerMainText: New Day Bonus", output);
        Assert.Contains("  DannyCutsceneText: Dad\\n\\nSon when are you going to drop this games thing and get a real job?", output);
        // In the look listing, [click] marks an object that accepts clicks.
        Assert.Contains("  TappingOverlay  [click]", output);
    }
}
