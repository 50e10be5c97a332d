/*
 * Checks progression through saves set up with coins, badges (coins2), level and room tiers.
 * Scripts then buy rooms, level up and open the perk and achievement screens. Currency shows coins
 * on the first rooms screen and badges after NextRoomButton, so one name carries both totals
 * depending on the screen shown. Levels print as "n/10", and large numbers are shortened with K
 * and B suffixes.
 */
using System;
using Xunit;

// Rooms, badge rooms, level up, perks and achievements.
public class ProgressTests
{
    [Fact]
    public void RoomsAreBoughtInOrderWithTheirPricesLevelsAndIncome()
    {
        string save = HostRun.SaveFolder(d => { d.coins = 100000; d.beggars = 3; d.basement = 9; });
        // The first Apartment purchase fails because the basement is still at 9/10. After the
        // basement is bought to 10/10, the Apartment purchase succeeds. The Office purchase then
        // fails because the apartment is only at 1/10.
        string output = HostRun.Play("click RoomsButton\nshow Currency\nclick ApartmentBuyButton\nshow ApartmentLevel\nshow BasementPrice\n"
            + "click BasementBuyButton\nshow BasementLevel\nshow BasementPrice\nshow Currency\nclick ApartmentBuyButton\nshow ApartmentLevel\n"
            + "show ApartmentTimerText\nclick OfficeBuyButton\nshow OfficeLevel\nshow OfficePrice", save);

        Assert.Equal(new[] { "0/10", "1/10" }, HostRun.Shown(output, "ApartmentLevel"));
        Assert.Equal(new[] { "10/10" }, HostRun.Shown(output, "BasementLevel"));
        // The price text empties once the basement reaches its top tier.
        Assert.Equal(new[] { "12500", "" }, HostRun.Shown(output, "BasementPrice"));
        // 100000 is shown as 100K. Paying the basement's 12500 leaves 87500, shown as 87.5K.
        Assert.Equal(new[] { "100K", "87.5K" }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "250 per 60s" }, HostRun.Shown(output, "ApartmentTimerText"));
        Assert.Equal(new[] { "0/10" }, HostRun.Shown(output, "OfficeLevel"));
        Assert.Equal(new[] { "34.5K" }, HostRun.Shown(output, "OfficePrice"));
    }

    [Fact]
    public void BadgeRoomsUnlockWithRoom5AndPayBadgesPerDay()
    {
        string save = HostRun.SaveFolder(d => { d.coins = 50; d.coins2 = 30; });
        // Room6 cannot be bought before Room5. Buying Room5 shows an unlock cutscene that must be
        // confirmed, after which Room6 unlocks.
        string output = HostRun.Play("click RoomsButton\nclick NextRoomButton\nshow Currency\nshow Room6Image\nclick Room6BuyButton\nclick Room5BuyButton\n"
            + "show UnlockCutscene\nclick UnlockConfirm\nshow UnlockCutscene\nshow Room5Level\nshow Room6Image\nclick Room6BuyButton\nshow Room6Level\n"
            + "show Currency\nclick PreviousRoomButton\nshow Currency", save);

        // Badges fall from 30 to 24, so Room5 and Room6 together cost 6 badges. Coins stay at 50
        // because badge rooms take no coins.
        Assert.Equal(new[] { "30", "24", "50" }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "Locked", "Unlocked" }, HostRun.Shown(output, "Room6Image"));
        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "UnlockCutscene"));
        Assert.Equal(new[] { "1/10" }, HostRun.Shown(output, "Room5Level"));
        Assert.Equal(new[] { "1/10" }, HostRun.Shown(output, "Room6Level"));

        // Two days away with Room5 at tier 1.
        string away = HostRun.SaveFolder(d => { d.room5 = 1; d.coins2 = 3; d.LastPlayed = DateTime.Now.AddDays(-2); });
        output = HostRun.Play("show OfflineEarningsValuesText\nclick CloseOfflineButton\nclick RoomsButton\nclick NextRoomButton\nshow Currency", away);

        // The result is 0 coins and 2 badges, one badge per day away.
        Assert.Equal(new[] { "0\\n2" }, HostRun.Shown(output, "OfflineEarningsValuesText"));
        // The 3 saved badges plus the 2 earned offline give 5.
        Assert.Equal(new[] { "5" }, HostRun.Shown(output, "Currency"));
    }

    [Fact]
    public void LevelUpGoesThroughItsCutsceneAndRaisesTheMultiplier()
    {
        string save = HostRun.SaveFolder(d => { d.level = 1; d.coins = 10500; d.beggars = 3; d.basement = 10; });
        // LevelUpButton opens the cutscene. Declining keeps level 1. Confirming moves to level 2.
        // The last LevelUpButton click, with too few coins, does not open the cutscene again.
        string output = HostRun.Play("show Level Up Debug\nshow XPBar\nclick LevelUpButton\nshow LvlCutscene\nclick LevelUpDecline\nshow LvlCutscene\nshow Level Debug\nclick LevelUpButton\n"
            + "click LevelUpConfirm\nshow LvlCutscene\nshow Level Debug\nshow Multiplier Debug Text\nshow Level Up Debug\nshow XPBar\nclick RoomsButton\nshow BasementLevel\nclick LevelUpButton\nshow LvlCutscene", save);

        // The four entries follow the first click, the decline, the confirm and the last click.
        Assert.Equal(new[] { "active", "inactive", "inactive", "inactive" }, HostRun.Shown(output, "LvlCutscene"));
        Assert.Equal(new[] { "Level 1", "Level 2" }, HostRun.Shown(output, "Level Debug"));
        Assert.Equal(new[] { "x1.1" }, HostRun.Shown(output, "Multiplier Debug Text"));
        // About 527 coins left of the 15000 that level 2 needs.
        Assert.Equal(new[] { "Click to level up", "4%" }, HostRun.Shown(output, "Level Up Debug"));
        // The XP bar is full at level 1 with 10500 coins and empty again after the level up spends
        // them.
        Assert.Equal(new[] { "TopBar1_10", "TopBar1_0" }, HostRun.Shown(output, "XPBar"));
        // Levelling up resets the basement from 10/10 to 0/10.
        Assert.Equal(new[] { "0/10" }, HostRun.Shown(output, "BasementLevel"));
    }

    [Fact]
    public void LevelUpFromLevel10PaysBadges()
    {
        string save = HostRun.SaveFolder(d => { d.level = 11; d.coins = 60000; });
        string output = HostRun.Play("click LevelUpButton\nclick LevelUpConfirm\nshow Level Debug\nclick RoomsButton\nclick NextRoomButton\nshow Currency", save);

        // One confirm takes level 11 to 12.
        Assert.Equal(new[] { "Level 12" }, HostRun.Shown(output, "Level Debug"));
        // The badge screen shows 2 badges, starting from none in the save.
        Assert.Equal(new[] { "2" }, HostRun.Shown(output, "Currency"));
    }

    [Fact]
    public void PerksUnlockWithLevelAndMultiplyPayouts()
    {
        // Level 6: a beggar pays 1 * 10 (Perk4), a basement 5 * 10 (Perk6), a tap 1 * 10 (Perk1).
        string save = HostRun.SaveFolder(d => { d.level = 6; d.beggars = 1; d.basement = 1; });
        string output = HostRun.Play("show Currency\nclick TappingOverlay\nshow Currency\nclick PerksButton\nshow Perks\nshow Perk6\nshow Perk7\nshow TopMenu", save);

        // The first payouts give 10 from the beggar and 50 from the basement, making 60. The tap
        // adds 10, making 70.
        Assert.Equal(new[] { "60", "70" }, HostRun.Shown(output, "Currency"));
        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "Perks"));
        // Perk6 is unlocked at level 6 and Perk7 is not yet.
        Assert.Equal(new[] { "AchievementButtonTrue" }, HostRun.Shown(output, "Perk6"));
        Assert.Equal(new[] { "AchievementButtonFalse" }, HostRun.Shown(output, "Perk7"));
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "TopMenu"));
    }

    [Fact]
    public void AchievementsComeFromCoinsLevelAndBadgesWithANotice()
    {
        string save = HostRun.SaveFolder(d => { d.level = 1; d.coins = 99; d.coins2 = 100; });
        // During the first 2 s nothing new is earned, so no notice shows. The single tap takes the
        // coins from 99 to 100 and raises the notice.
        string output = HostRun.Play("wait 2\nshow Achieves\nclick TappingOverlay\nshow Achieves\nshow AchievesText\nclick MenuButton\nclick AchievementsButton\n"
            + "show AchievementsUI\nshow Achievement1\nshow Achievement2\nshow Achievement7\nshow Achievement22\nshow Achievement1Text", save);

        Assert.Equal(new[] { "inactive", "active" }, HostRun.Shown(output, "Achieves"));
        // The notice says "Earn", while the list entry for the same achievement says "Collect".
        Assert.Equal(new[] { "Earn 100 Pennies!" }, HostRun.Shown(output, "AchievesText"));
        Assert.Equal(new[] { "active" }, HostRun.Shown(output, "AchievementsUI"));
        Assert.Equal(new[] { "AchievementButtonTrue" }, HostRun.Shown(output, "Achievement1"));
        Assert.Equal(new[] { "AchievementButtonFalse" }, HostRun.Shown(output, "Achievement2"));
        // Achievement7 and Achievement22 are already met by the saved level or badges, without any
        // tap.
        Assert.Equal(new[] { "AchievementButtonTrue" }, HostRun.Shown(output, "Achievement7"));
        Assert.Equal(new[] { "AchievementButtonTrue" }, HostRun.Shown(output, "Achievement22"));
        Assert.Equal(new[] { "Collect 100 Pennies!" }, HostRun.Shown(output, "Achievement1Text"));
    }
}
