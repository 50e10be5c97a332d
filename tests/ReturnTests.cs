/*
 * Covers coming back to the game: offline earnings with their text and amounts, reset from the
 * menu, progress saved during play and read back at the next launch, and a save file that cannot
 * be parsed. Save contents are checked directly through HostRun.ReadSave after each run.
 */
using System;
using System.IO;
using Xunit;

// Offline earnings, reset, save and load.
public class ReturnTests
{
    [Fact]
    public void OfflineEarningsCountEveryMinuteAwayWithThePerksAndArePaidOnClose()
    {
        // 125 minutes of 3 beggars and a level-5 basement, raised by Perk3 at level 3; on close the
        // first payouts of the game add 7 more.
        string save = HostRun.SaveFolder(d => { d.coins = 100; d.beggars = 3; d.basement = 5; d.level = 3; d.LastPlayed = DateTime.Now.AddMinutes(-125); });
        // The panel shows on launch, and closing it pays the earnings into Currency.
        string output = HostRun.Play("show OfflineEarnings\nshow OfflineEarningsText\nshow OfflineEarningsValuesText\nclick CloseOfflineButton\nshow OfflineEarnings\nshow Currency", save);

        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "OfflineEarnings"));
        // 125 minutes are written as 2 hours and 5 minutes.
        Assert.Equal(new[] { "You were offline for\\n2 Hours, 5 Minutes\\n\\nwhich earned you" }, HostRun.Shown(output, "OfflineEarningsText"));
        // Coins come before the line break and badges after it.
        Assert.Equal(new[] { "4.32K\\n0" }, HostRun.Shown(output, "OfflineEarningsValuesText"));
        // 100 saved coins plus about 4320 offline plus 7 from the first payouts make about 4427,
        // shown as 4.43K.
        Assert.Equal(new[] { "4.43K" }, HostRun.Shown(output, "Currency"));

        // Ten minutes of an apartment at tier 3, between tiers 2 and 4: (12 + 42 + 43.2) * 10.
        output = HostRun.Play("show OfflineEarningsValuesText", HostRun.SaveFolder(d => { d.beggars = 3; d.basement = 10; d.apartment = 3; d.LastPlayed = DateTime.Now.AddMinutes(-10); }));
        Assert.Equal(new[] { "972\\n0" }, HostRun.Shown(output, "OfflineEarningsValuesText"));

        // 300 days of every building at tier 10 earn over a billion, shortened by their digits.
        output = HostRun.Play("show OfflineEarningsValuesText", HostRun.SaveFolder(d => { d.beggars = 3; d.basement = 10; d.apartment = 10; d.office = 10; d.hq = 10; d.LastPlayed = DateTime.Now.AddDays(-300); }));
        Assert.Equal(new[] { "1.29B\\n0" }, HostRun.Shown(output, "OfflineEarningsValuesText"));
    }

    [Fact]
    public void ResetWipesProgressAndRestartsTheStoryKeepingGoldPlay()
    {
        string save = HostRun.SaveFolder(d => { d.coins = 5000; d.beggars = 3; d.level = 3; d.jewels = 300; d.GoldPlay = true; });
        // After the reset, the 3 s wait lets the opening story start over.
        string output = HostRun.Play("click MenuButton\nclick ResetUIButton\nshow ResetUI\nclick ResetButton\nwait 3\nshow DannyCutsceneText\nshow Currency\nshow Level Debug\nshow DailyTrackerMainText", save);

        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "ResetUI"));
        Assert.Equal(new[] { "Dad\\n\\nSon when are you going to drop this games thing and get a real job?" }, HostRun.Shown(output, "DannyCutsceneText"));
        Assert.Equal(new[] { "0" }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "Level 0" }, HostRun.Shown(output, "Level Debug"));
        // The daily bonus is offered again after reset.
        Assert.Equal(new[] { "New Day Bonus" }, HostRun.Shown(output, "DailyTrackerMainText"));
        PlayerData saved = HostRun.ReadSave(save);
        Assert.True(saved.GoldPlay);
        Assert.Equal(0, saved.TutorialStage);
        // Reset returns the tutorial to stage 0 and removes the beggars, while GoldPlay survives.
        Assert.Equal(0, saved.beggars);
    }

    [Fact]
    public void ProgressIsSavedAndRestoredOnTheNextLaunch()
    {
        string save = HostRun.NewSaveFolder();
        // Starting from an empty folder, six clicks pass the opening story, the daily bonus is
        // claimed, and 15 taps earn enough for a beggar. Four more clicks pass its story, and
        // music is muted. Pause then resume lets the save be written before the file is read.
        HostRun.Play(HostRun.Repeat("click Black Screen", 6) + "click ClaimButton\n" + HostRun.Repeat("click TappingOverlay", 15)
            + "click BeggarsButton\n" + HostRun.Repeat("click Black Screen", 4) + "click MenuButton\nclick SettingsButton\nclick MuteMusic\nclick CloseButton\npause\nresume", save);
        PlayerData saved = HostRun.ReadSave(save);
        // The fresh game's 10 jewels are saved along with tutorial stage 11 and the claimed bonus.
        Assert.Equal((11, 1f, 10f, true, true), (saved.TutorialStage, saved.beggars, saved.jewels, saved.Claimed, saved.MuteMusic));

        string output = HostRun.Play("show Currency\nshow JewelsText\nshow DailyTrackerMain\nshow DannyBegCutscene", save);
        // With music muted in the save, no music starts on the next launch.
        Assert.DoesNotContain("music: Elevator Music plays", output);
        // The saved coins, plus the beggar's first payout in the new session.
        Assert.Equal(new[] { (saved.coins + 1).ToString() }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "10" }, HostRun.Shown(output, "JewelsText"));
        // Neither the claimed daily bonus nor the finished beggar story shows again.
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "DailyTrackerMain"));
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "DannyBegCutscene"));
    }

    [Fact]
    public void ASaveThatIsNotXmlStartsAFreshGame()
    {
        string save = HostRun.NewSaveFolder();
        // Writes plain text in place of the save file.
        File.WriteAllText(Path.Combine(save, "playersave.dat"), "not a save");
        string output = HostRun.Play("show DannyCutsceneText\nshow JewelsText", save);

        Assert.Equal(new[] { "Dad\\n\\nSon when are you going to drop this games thing and get a real job?" }, HostRun.Shown(output, "DannyCutsceneText"));
        Assert.Equal(new[] { "10" }, HostRun.Shown(output, "JewelsText"));
        // The fresh game writes a proper save over the unreadable one.
        Assert.True(HostRun.ReadSave(save).HasPlayed);
    }
}
