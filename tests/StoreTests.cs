/*
 * Scripts rewarded adverts, the jewel shop and jewel packs. Jewel costs are checked through
 * JewelsText after returning to the tapping screen. Coin and badge totals are checked through
 * Currency on the first and second rooms screens. Advert plays are counted by their log line, and
 * store purchases by their log entries.
 */
using System;
using System.Linq;
using Xunit;

// Rewarded adverts, the jewel shop and the jewel packs.
public class StoreTests
{
    [Fact]
    public void AdvertsAreOfferedWatchedForTheirRewardAndCoolDownWhenClosed()
    {
        string save = HostRun.SaveFolder(d => d.jewels = 10);
        // Game is loaded again first (PlayButton below level 5): the reward is still paid once.
        string output = HostRun.Play("click MenuButton\nclick PlayButton\nwait 1\nwait 300\nshow Earn\nshow eadtext\nclick AdvertConfirmButton2\nshow Earn\nshow JewelsText\n"
            + "click AdvertButton\nshow AdvertUI\nshow adtitle\nclick AdvertConfirmButton\nshow AdvertUI\nclick AdvertButton\nclick CloseButton\nwait 1\nshow AdvertButton", save);

        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "Earn"));
        Assert.Equal(new[] { "click here to watch a 30 second advert, watching will give 50 jewels!" }, HostRun.Shown(output, "eadtext"));
        Assert.Equal("60", HostRun.Shown(output, "JewelsText")[0]);
        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "AdvertUI"));
        // The panel's reward is one of four, and any of them passes.
        Assert.Contains(HostRun.Shown(output, "adtitle")[0], new[] { "goldplay", "50 jewels", "10x tap income", "2x room income" });
        Assert.Equal(2, output.Split("advert: plays to its end").Length - 1);
        // One second after closing the panel, the advert button is still hidden.
        Assert.Equal(new[] { "inactive" }, HostRun.Shown(output, "AdvertButton"));

        string away = HostRun.SaveFolder(d => { d.beggars = 3; d.LastPlayed = DateTime.Now.AddMinutes(-100); });
        // 3 beggars earn 12 a minute, so 100 minutes make 1200. The offline advert doubles this to
        // 2400.
        output = HostRun.Play("show OfflineEarningsValuesText\nclick OfflineAdvertConfirm\nshow OfflineEarningsValuesText", away);
        Assert.Equal(new[] { "1.20K\\n0", "2.40K\\n0" }, HostRun.Shown(output, "OfflineEarningsValuesText"));
    }

    [Fact]
    public void ShopItemsTakeJewelsAndGrantCoinsBadgesTimeWarpsGoldPlayAndTheFreebie()
    {
        // 3 beggars and a level-5 basement earn 7 a second: a 2-hour warp pays 7 * 600 * 2.
        string save = HostRun.SaveFolder(d => { d.jewels = 1000; d.coins = 100; d.beggars = 3; d.basement = 5; });
        // The 1 Badge purchase is declined, so it costs nothing. After paying for FREEBIE, its
        // price text becomes the countdown to the next one.
        string output = HostRun.Play("click ShopButton\nclick 100 Coins\nshow TitleText\nclick ConfirmPay\nclick 5 Badges\nshow DescText\nclick ConfirmPay\n"
            + "click Time Warp 2h\nshow DescText\nclick ConfirmPay\nclick 1 Badge\nclick DeclinePay\nclick GoldPlay\nshow TitleText\nclick ConfirmPay\n"
            + "click FREEBIE\nclick ConfirmPay\nshow Price\nclick TappingButton\nshow JewelsText\nshow Currency\nshow Multiplier Debug Text\n"
            + "click RoomsButton\nclick NextRoomButton\nshow Currency", save);

        Assert.Equal(new[] { "100 Coins", "GoldPlay" }, HostRun.Shown(output, "TitleText"));
        Assert.Equal(new[] { "Purchase to recieve 5 Badges", "Purchase to recieve a fast forward in time by 2 hours, granting you all the automated income over the next 2 hours at once" },
            HostRun.Shown(output, "DescText"));
        // The freebie countdown starts just under six hours.
        Assert.Matches(@"^5:59:5\d$", HostRun.Shown(output, "Price")[0]);
        Assert.Equal(new[] { (1000 - 5 - 45 - 35 - 500 + 20).ToString() }, HostRun.Shown(output, "JewelsText"));
        // 100 saved coins, 100 bought and 8400 from the warp make 8600, and the seconds of income
        // during the run bring it to 8.61K. The second value is the 5 bought badges.
        Assert.Equal(new[] { "8.61K", "5" }, HostRun.Shown(output, "Currency"));
        // GoldPlay doubles the multiplier.
        Assert.Equal(new[] { "x2" }, HostRun.Shown(output, "Multiplier Debug Text"));
    }

    [Fact]
    public void ShopSendsShortJewelsToBuyJewelsAndOwnedGoldPlayToAlreadyOwned()
    {
        // LastClaimed lies three hours ahead, and at this point the FREEBIE click opens no confirm
        // box.
        string save = HostRun.SaveFolder(d => { d.jewels = 600; d.GoldPlay = true; d.LastClaimed = DateTime.Now.AddHours(3); });
        // Two 10000 Coins purchases leave 40 of the 600 jewels. That is short of the 45 that 5
        // Badges cost, so the shop opens BuyJewels instead of the confirm box.
        string output = HostRun.Play("click ShopButton\nclick GoldPlay\nshow AlreadyOwnBox\nshow TitleText\nclick OK\nshow AlreadyOwnBox\n"
            + "click FREEBIE\nshow ConfirmPayBox\nclick 10000 Coins\nclick ConfirmPay\nclick 10000 Coins\nclick ConfirmPay\nclick 5 Badges\nshow BuyJewels\nshow ConfirmPayBox\n"
            + "click CloseButton\nshow BuyJewels\nclick TappingButton\nshow JewelsText", save);

        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "AlreadyOwnBox"));
        Assert.Equal(new[] { "GoldPlay" }, HostRun.Shown(output, "TitleText"));
        Assert.Equal(new[] { "inactive", "inactive" }, HostRun.Shown(output, "ConfirmPayBox"));
        Assert.Equal(new[] { "active", "inactive" }, HostRun.Shown(output, "BuyJewels"));
        Assert.Equal(new[] { "40" }, HostRun.Shown(output, "JewelsText"));
    }

    [Fact]
    public void JewelPacksGoToTheStoreWhichLeavesThemUnpaid()
    {
        string save = HostRun.SaveFolder(d => d.jewels = 7);
        string output = HostRun.Play("click ShopButton\nshow 2500Jewels\nclick 2500Jewels\nclick 100Jewels\nclick TappingButton\nshow JewelsText", save);

        // Each pack goes through the store, which declines it and logs the pack id.
        Assert.Contains("log: store: purchase of jewels2500 declined, unpaid", output);
        Assert.Contains("log: store: purchase of jewels100 declined, unpaid", output);
        // Declined packs leave the 7 saved jewels untouched.
        Assert.Equal(new[] { "7" }, HostRun.Shown(output, "JewelsText"));
    }
}
