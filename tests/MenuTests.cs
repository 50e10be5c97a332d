/*
 * Drives the menu screens through scripted command text. Each test builds a save folder with
 * chosen player fields and passes a newline-separated script of click, wait, show, swipe and look
 * commands to HostRun.Play. It then checks the printed output. HostRun.Shown returns the values
 * printed by each `show` of one object in script order, so every expected array follows the order
 * of the matching show lines. Some tests also read the save back, or count raw log lines such as
 * sound, music, advert and url entries.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The mini-game, passers-by, navigation, settings, menus and scene buttons.
public class MenuTests
{
    [Fact]
    public void TheDailyMiniGamePaysItsPointsAsBadgesOncePerDay()
    {
        string save = HostRun.SaveFolder(d => d.coins = 50);
        // Nineteen clicks on the spawned collectable, 0.6 s apart, fill the round. The panel is
        // shown once during the round and once after it has ended. A second MainMenuButton press
        // on the same day then checks that the round does not open again.
        string output = HostRun.Play("click MenuButton\nclick MainMenuButton\nshow MiniGameUI\nwait 1\n"
            + HostRun.Repeat("click Collectables(Clone)\nwait 0.6", 19) + "wait 1.1\nshow PointsText\nwait 2\nshow MiniGameUI\nshow MainMenuButton\n"
            + "click MainMenuButton\nshow MiniGameUI\nclick RoomsButton\nclick NextRoomButton\nshow Currency", save);

        // The pattern's \\n matches a backslash followed by n, because shown text prints its line
        // breaks escaped. Group 1 holds the score and group 2 the badges.
        Match result = Regex.Match(HostRun.Shown(output, "PointsText")[0], @"^You scored (\d+)\\nWhich earned you (\d+) badges$");
        Assert.True(result.Success, output);
        // Points convert to badges one for one.
        Assert.Equal(result.Groups[1].Value, result.Groups[2].Value);
        // At least 11 of the 19 clicks must have landed on a collectable.
        Assert.True(int.Parse(result.Groups[1].Value) > 10);
        // The third entry is the second MainMenuButton press. The panel stays closed because the
        // round has already been played today.
        Assert.Equal(new[] { "active", "inactive", "inactive" }, HostRun.Shown(output, "MiniGameUI"));
        Assert.Equal(new[] { "MainMenuButton" }, HostRun.Shown(output, "MainMenuButton"));
        // Currency read after NextRoomButton is the badge total. It equals the score, so the
        // round's badges were credited exactly once.
        Assert.Equal(new[] { result.Groups[1].Value }, HostRun.Shown(output, "Currency"));
    }

    [Fact]
    public void TheDailyButtonStartsARoundToo()
    {
        // DailyButton opens the round straight from the menu. Nothing is clicked, and 16 seconds
        // later the round has closed by itself.
        string output = HostRun.Play("click MenuButton\nclick DailyButton\nwait 1\nshow PointsText\nwait 16\nshow MiniGameUI", HostRun.SaveFolder(d => { }));

        Assert.Equal(new[] { "14" }, HostRun.Shown(output, "PointsText"));
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "MiniGameUI"));
    }

    [Fact]
    public void PassersByWalkAcrossAndPayWhenTapped()
    {
        // Each pass clicks NPC1 to NPC6, so whichever passer-by is on screen gets tapped.
        string taps = string.Concat(Enumerable.Range(1, 6).Select(n => "click NPC" + n + "(Clone)\n"));
        string save = HostRun.SaveFolder(d => { d.level = 2; d.coins = 50; });
        // One roll in 2499 a step: 400 s make a passer-by all but certain.
        string output = HostRun.Play(HostRun.Repeat("wait 2\n" + taps.TrimEnd(), 200) + "show Currency\nshow JewelsText", save);

        // A tap on a passer-by may pay coins or jewels, so either a coin total above the starting
        // 50 or a nonzero jewel count passes.
        Assert.True(float.Parse(HostRun.Shown(output, "Currency")[0]) > 50 || HostRun.Shown(output, "JewelsText")[0] != "0", output);
    }

    [Fact]
    public void TabButtonsAndSwipesMoveBetweenTheScreens()
    {
        string save = HostRun.SaveFolder(d => { });
        // ShopButton, TappingButton, RoomsButton and MenuButton select Screens 0 to 3. The first
        // left swipe comes before TabSwiping is turned on and leaves Screen 1 in place. After the
        // setting is on, a right swipe moves 1 to 2. Two more right swipes end on Screen 0, so the
        // index wraps past 3, and a left swipe from 0 reaches 1.
        string output = HostRun.Play("click ShopButton\nshow Screen 0\nclick RoomsButton\nshow Screen 2\nclick MenuButton\nshow Screen 3\nshow TopMenu\n"
            + "click TappingButton\nswipe left\nshow Screen 1\nclick MenuButton\nclick SettingsButton\nclick TabSwiping\nclick CloseButton\n"
            + "swipe right\nshow Screen 2\nswipe right\nswipe right\nshow Screen 0\nswipe left\nshow Screen 1", save);

        Assert.Equal(new[] { "active", "active" }, HostRun.Shown(output, "Screen 0"));
        Assert.Equal(new[] { "active", "active" }, HostRun.Shown(output, "Screen 1"));
        Assert.Equal(new[] { "active", "active" }, HostRun.Shown(output, "Screen 2"));
        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "Screen 3"));
        // The top menu is hidden while the menu screen (Screen 3) is open.
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "TopMenu"));

        // This run has no save folder, and here the ShopButton click does not bring up Screen 0.
        output = HostRun.Play("click ShopButton\nshow Screen 0\nshow Screen 1");
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "Screen 0"));
    }

    [Fact]
    public void SettingsMuteSoundsAndMusicToggleSwipingAndAreSaved()
    {
        string save = HostRun.SaveFolder(d => { });
        // MuteSFX, MuteMusic and TabSwiping each start in their other state, because one click
        // each turns all three true.
        string output = HostRun.Play("click MenuButton\nclick SettingsButton\nshow SettingsUI\nclick MuteSFX\nshow MuteSFX\nclick MuteMusic\nshow MuteMusic\n"
            + "click TabSwiping\nshow TabSwiping\nclick CloseButton\nshow SettingsUI\nclick TappingButton", save);

        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "SettingsUI"));
        Assert.Equal(new[] { "ToggleFalse" }, HostRun.Shown(output, "MuteSFX"));
        Assert.Equal(new[] { "ToggleFalse" }, HostRun.Shown(output, "MuteMusic"));
        Assert.Equal(new[] { "ToggleTrue" }, HostRun.Shown(output, "TabSwiping"));
        // Muting music logs that the current track stops.
        Assert.Contains("music: Elevator Music stops", output);
        // Taps sound up to the press of MuteSFX itself, and not for the four presses after it.
        Assert.Equal(3, output.Split("sound: Tap").Length - 1);
        PlayerData saved = HostRun.ReadSave(save);
        // All three toggles are written to the save, not only shown.
        Assert.Equal((true, true, true), (saved.MuteSFX, saved.MuteMusic, saved.TabSwiping));
    }

    [Fact]
    public void MenuPanelsCreditsTrackerAndLinks()
    {
        // Credits close by themselves within the 30 s wait. While the daily tracker is open,
        // ShopButton does not switch screens until CloseButton shuts it. The last six clicks are
        // link buttons, and each is expected to open one url.
        string output = HostRun.Play("click MenuButton\nclick CreditsButton\nshow CreditsUI\nshow BottomMenu\nwait 30\nshow CreditsUI\nclick PatchNotesButton\n"
            + "show PatchNotesUI\nclick CloseButton\nshow PatchNotesUI\nclick DailyTrackerButton\nclick ShopButton\nshow Screen 0\nclick CloseButton\nclick ShopButton\n"
            + "show Screen 0\nclick MenuButton\nclick MoreGamesButton\nclick FacebookButton\nclick TwitterButton\nclick DiscordButton\nclick FeedbackButton\nclick PolicyButton",
            HostRun.SaveFolder(d => { }));

        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "CreditsUI"));
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "BottomMenu"));
        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "PatchNotesUI"));
        Assert.Equal(new[] { "inactive", "active" }, HostRun.Shown(output, "Screen 0"));
        // Multiline makes ^ match at each line start, so only lines that begin with the url log
        // entry are counted.
        Assert.Equal(6, Regex.Matches(output, "^open url: ", RegexOptions.Multiline).Count);
    }

    [Fact]
    public void PlayAndConverterButtonsLoadTheirScenes()
    {
        // Each load of Game from PlayButton leaves one GameManager running: counted in the `look` of Game.
        int Managers(string run) =>
            Regex.Matches(Regex.Match(run, "^scene Game\n(  .*\n)*", RegexOptions.Multiline).Value, "^  GameManager$", RegexOptions.Multiline).Count;

        // Game is reloaded by PlayButton, and ConverterButton then loads the Converter scene.
        // Managers reads only the first `scene Game` listing.
        string output = HostRun.Play("click MenuButton\nclick PlayButton\nwait 1\nlook\nclick MenuButton\nclick ConverterButton\nwait 1\nlook", HostRun.SaveFolder(d => { }));
        // The music start is logged twice across this run.
        Assert.Equal(2, output.Split("music: Elevator Music plays").Length - 1);
        Assert.Contains("scene Converter", output);
        Assert.Equal(1, Managers(output));

        // At level 5, PlayButton first leads to a Menu scene. The second PlayButton press, made
        // there, loads Game with the saved level still in place.
        output = HostRun.Play("click MenuButton\nclick PlayButton\nwait 1\nlook\nclick PlayButton\nwait 1\nshow Level Debug\nlook", HostRun.SaveFolder(d => d.level = 5));
        Assert.Contains("scene Menu", output);
        Assert.Equal(new[] { "Level 5" }, HostRun.Shown(output, "Level Debug"));
        Assert.Equal(1, Managers(output));
    }
}
