/*
 * Drives the built host through HostRun with command scripts and checks the values that its show
 * commands print. Each test starts either from a fresh save folder, which gives a new player and
 * the opening story, or from HostRun.SaveFolder, which writes a returning player's save after a
 * lambda has changed its fields. Play puts a five-second wait ahead of each script so the commands
 * begin after the loading screen. Shown collects every value printed for one name, in order, so
 * each expected array follows the order of that name's show commands in the script.
 */
using System.Linq;
using Xunit;

// The story, the daily claim, tap income and beggars.
public class EarlyGameTests
{
    [Fact]
    public void StoryStepsThroughTheOpeningAndResumesWithTheFirstBeggar()
    {
        // Two Black Screen clicks and CloseButton step the opening dialogue. Three more clicks,
        // the daily claim and twelve taps come before BeggarsButton, whose click the test expects
        // to open Francis's cutscene.
        string output = HostRun.Play("click Black Screen\nshow PlayerCutsceneText\nclick Black Screen\nclick CloseButton\nshow PlayerCutsceneText\n"
            + HostRun.Repeat("click Black Screen", 3) + "show PlayerCutscene\nclick ClaimButton\n" + HostRun.Repeat("click TappingOverlay", 12)
            + "click BeggarsButton\nshow BeggarCutsceneText\nshow BeggarCutscene");

        // The first PlayerCutscene value is appended to the two dialogue lines, so one array
        // checks both texts and that the cutscene closed. The doubled backslashes stand for a
        // literal backslash-n in the printed value: Shown matches one output line at a time, so a
        // real line break would split the value.
        Assert.Equal(new[] { "You\\n\\nDad i studied for 3 years for this, give it time.", "You\\n\\nI will, Give it time", "inactive" }, HostRun.Shown(output, "PlayerCutsceneText").Append(HostRun.Shown(output, "PlayerCutscene")[0]));
        Assert.Equal(new[] { "Francis\\n\\nSpare a Coin?" }, HostRun.Shown(output, "BeggarCutsceneText"));
        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "BeggarCutscene"));
    }

    [Fact]
    public void StoryResumesWithTheThirdBeggarAndTheFirstBasement()
    {
        // TutorialStage 16 with two beggars and 300 coins resumes the story partway through, so
        // the BeggarsButton click is expected to open Danny's cutscene instead of the opening.
        string save = HostRun.SaveFolder(d => { d.TutorialStage = 16; d.beggars = 2; d.coins = 300; });
        string output = HostRun.Play("click BeggarsButton\nshow DannyBegCutsceneText\nclick Black Screen\nclick Black Screen\nshow PlayerCutscene\n"
            + "click RoomsButton\nclick BasementBuyButton\nshow PlayerCutsceneText", save);

        Assert.Equal(new[] { "Danny\\n\\nHey we found this stray dog, is it okay if we take him in?" }, HostRun.Shown(output, "DannyBegCutsceneText"));
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "PlayerCutscene"));
        Assert.Equal(new[] { "You\\n\\nSee Dad, im making money now are you happy?" }, HostRun.Shown(output, "PlayerCutsceneText"));
    }

    [Fact]
    public void TapsAndBeggarsWaitForTheDailyClaim()
    {
        // With Claimed false, the run starts with the daily tracker open; the script taps and
        // clicks BeggarsButton both before and after ClaimButton.
        string save = HostRun.SaveFolder(d => { d.Claimed = false; d.coins = 20; });
        string output = HostRun.Play("click TappingOverlay\nshow Currency\nclick BeggarsButton\nclick ClaimButton\nshow DailyTrackerMain\n"
            + "click TappingOverlay\nshow Currency\nclick BeggarsButton\nshow Currency", save);

        Assert.Contains("nothing to click there: BeggarsButton", output);
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "DailyTrackerMain"));
        // 20 before the claim, because the tap added nothing; 21 after one tap once claimed; then
        // 12 after the first beggar, which costs 10 and pays 1 at once (21 - 10 + 1).
        Assert.Equal(new[] { "20", "21", "12" }, HostRun.Shown(output, "Currency"));
    }

    [Fact]
    public void TapsPayCoinsDropAndTheCurrencyShowsItsShortForm()
    {
        string save = HostRun.SaveFolder(d => d.coins = 998);
        string output = HostRun.Play("click TappingOverlay\nshow Currency\nclick TappingOverlay\nshow Currency\nshow Coin(Clone)", save);

        // 998 plus one tap is 999, shown in full; the second tap reaches 1000, which the label
        // shows as 1.00K.
        Assert.Equal(new[] { "999", "1.00K" }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "Coin(Clone)"));
    }

    [Fact]
    public void TapValueFollowsBeggarsMultiplierAndPerk1WithTheWholePartShown()
    {
        // Two beggars, a 1.1 base multiplier and Perk1 at level 2: each tap is 2 * 1.1 * 10 = 22;
        // the first beggar payout on entering the game adds 2 * 1.1.
        string save = HostRun.SaveFolder(d => { d.level = 2; d.BaseMultiplier = 1.1f; d.beggars = 2; d.coins = 12.1f; });
        string output = HostRun.Play("show Currency\nclick TappingOverlay\nshow Currency", save);

        // 12.1 plus the entry payout of 2.2 is 14.3, shown as 14; adding a 22-coin tap gives 36.3,
        // shown as 36.
        Assert.Equal(new[] { "14", "36" }, HostRun.Shown(output, "Currency"));
    }

    [Fact]
    public void BeggarsAreBoughtAtRisingPricesAndPayOnTheirTimer()
    {
        string save = HostRun.SaveFolder(d => d.coins = 60);
        string output = HostRun.Play("click BeggarsButton\nshow Currency\nclick BeggarsButton\nshow Currency\nclick BeggarsButton\nwait 12.5\nshow IncomeText\nshow Currency", save);

        // 60 - 10, then the first payout of 1; 51 - 50; 100 is out of reach; 12 s on, a payout of 2.
        Assert.Equal(new[] { "51", "1", "3" }, HostRun.Shown(output, "Currency"));
        // After the second purchase only 1 coin is left, so the third click finds no active
        // BeggarsButton and the host reports that instead of buying.
        Assert.Contains("nothing to click there: BeggarsButton", output);
        Assert.Equal(new[] { "+2" }, HostRun.Shown(output, "IncomeText"));

        // From level 4 (Perk4) the popup shows the tenfold payout.
        output = HostRun.Play("wait 12.5\nshow IncomeText", HostRun.SaveFolder(d => { d.level = 4; d.beggars = 1; }));
        Assert.Equal(new[] { "+10" }, HostRun.Shown(output, "IncomeText"));
    }
}
