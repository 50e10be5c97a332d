using Xunit;

public class StartTests
{
    [Fact]
    public void LoadingScreenCountsToGameAndTheStoryOpens()
    {
        string output = HostRun.Play("wait 1\nshow LoadingBarText\nwait 4\nshow DannyCutsceneText\nlook\nwait 60\nquit\n");
        Assert.Matches(@"LoadingBarText: \d+%", output);
        Assert.Contains("DannyCutsceneText: Dad\\n\\nSon when are you going to drop this games thing and get a real job?", output);
        Assert.Contains("scene Game", output);
        Assert.Contains("TappingOverlay  [click]", output);
    }
}
