/*
 * Tests rules against one Game scene shared by the "Game scene" collection, so these tests run one
 * after another in the same scene. Each test sets static fields on the game classes directly,
 * advances time with Engine.Run, and checks static values or UI text. The fields a test changes
 * are put back in finally blocks, because the scene and its statics carry over to the next test.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// Rules the game rests on, set up directly in the Game scene.
[Collection("Game scene")]
public class RuleTests
{
    /// <summary>
    /// Looks up the AdMob component on GameManager afresh at each use.
    /// </summary>
    static AdMob Ads => GameObject.Find("GameManager").GetComponent<AdMob>();

    [Fact]
    public void AdvertOfferNamesTheRewardOfItsId()
    {
        Swipe.Adverts = true;
        // Offer sets the advert id and the GoldPlay flag, runs a tenth of a second so the panel
        // texts refresh, and joins the title and body with a slash.
        string Offer(int id, bool goldPlay)
        {
            (Buttons.AdvertID, Income.GoldPlay) = (id, goldPlay);
            Engine.Run(0.1f);
            return GameObject.Find("adtitle").GetComponent<Text>().text + " / " + GameObject.Find("adtext").GetComponent<Text>().text;
        }
        try
        {
            Assert.Equal("goldplay / watch a 30 second advert to gain goldplay (2x all income) for 6 hours", Offer(1, false));
            Assert.Equal("50 jewels / watch a 30 second advert to gain 50 jewels", Offer(2, false));
            // Owning GoldPlay doubles the jewel offer from 50 to 100.
            Assert.Equal("100 jewels / watch a 30 second advert to gain 100 jewels", Offer(2, true));
            Assert.Equal("10x tap income / watch a 30 second advert to gain 10x tap income for 1 minute", Offer(3, false));
            Assert.Equal("2x room income / watch a 30 second advert to gain 2x room income for 30 minutes", Offer(4, false));
        }
        finally
        {
            (Swipe.Adverts, Income.GoldPlay) = (false, false);
            // Runs once more so the panel is redrawn with the restored flags.
            Engine.Run(0.1f);
        }
    }

    [Fact]
    public void AdvertRewardsFollowTheIdOfThePressedButton()
    {
        // Watch lets a frame pass, sets the advert id, shows the advert and returns the jewels
        // gained.
        float Watch(int id)
        {
            Engine.Run(0.1f);
            float before = Income.Jewels;
            AdMob.id = id;
            Ads.ShowRewardBasedAd();
            return Income.Jewels - before;
        }
        try
        {
            Assert.Equal(50, Watch(2));
            Income.GoldPlay = true;
            // Id 5 with GoldPlay on pays 100 jewels.
            Assert.Equal(100, Watch(5));
            Income.GoldPlay = false;
            // Id 3 pays no jewels and turns on the tap multiplier.
            Assert.Equal(0, Watch(3));
            Assert.True(Income.TapMulti);
            Watch(4);
            Assert.True(Income.RoomMulti);
            GameManager.OfflineIncome = 100;
            Watch(6);
            // The id 6 doubling of offline income, from 100 to 200, only appears after another
            // frame.
            Engine.Run(0.1f);
            Assert.Equal(200, GameManager.OfflineIncome);
            Watch(1);
            // Id 1 sets the base multiplier to 2, marks an advert as run and stamps the watch
            // time.
            Assert.Equal((2f, true), (Income.BaseMultiplier, GameManager.AdRan));
            Assert.True((DateTime.Now - GameManager.LastWatched).TotalMinutes < 1);
        }
        finally
        {
            (Income.TapMulti, Income.RoomMulti, GameManager.AdRan, Income.BaseMultiplier, GameManager.OfflineIncome) = (false, false, false, 1, 0);
        }
    }

    [Fact]
    public void AFailedAdvertLoadIsRequestedAgain()
    {
        Engine.Run(0.1f);
        // While loads fail, showing an advert and running a frame leaves nothing loaded.
        RewardBasedVideoAd.LoadsFail = true;
        try
        {
            AdMob.id = 0;
            Ads.ShowRewardBasedAd();
            Engine.Run(0.1f);
            Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
        }
        finally
        {
            RewardBasedVideoAd.LoadsFail = false;
        }
        // Once loads succeed again, one more frame is enough for the advert to be loaded.
        Engine.Run(0.1f);
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
    }

    [Fact]
    public void OfflineBadgesWithNoCoinsKeepTheCoinsOnTheirOwnLine()
    {
        (GameManager.LastOnline, GameManager.TimeGap, Income.Room5) = (DateTime.Now.AddDays(-2), TimeSpan.FromDays(2), 1);
        try
        {
            // Two days with Room5 at tier 1 earn 0 coins and 2 badges.
            Income.Offline();
            // Read directly, the text holds a real line break, which scripted runs print escaped
            // as a backslash and n.
            Assert.Equal("0\n2", GameObject.Find("GameManager").GetComponent<GameManager>().OfflineIncomeTextValue.text);
        }
        finally
        {
            (GameManager.LastOnline, GameManager.TimeGap, Income.Room5, GameManager.OfflineIncome2, Swipe.Offline) = (DateTime.Now, TimeSpan.Zero, 0, 0, false);
        }
    }

    [Fact]
    public void EachDayChangeWhileOpenPaysTheBadgeRoomsOnce()
    {
        decimal before = Mechanics.Currency2;
        Income.Room5 = 1;
        try
        {
            Engine.Run(0.1f);
            GameManager.LastPlayed = DateTime.Now.AddDays(-1);
            Engine.Run(0.1f);
            // The explicit grant between the two day changes adds no badges of its own. With Room5
            // at tier 1, the two day changes pay one badge each, for 2.
            GameObject.Find("GameManager").GetComponent<GameManager>().GrantOfflineIncome();
            GameManager.LastPlayed = DateTime.Now.AddDays(-1);
            Engine.Run(0.1f);
            Assert.Equal(2, Mechanics.Currency2 - before);
        }
        finally
        {
            (Income.Room5, Mechanics.Currency2, GameManager.OfflineIncome2) = (0, before, 0);
        }
    }

    [Fact]
    public void ADayLaterTheMiniGamePlaysANewRoundFromNoPoints()
    {
        GameObject miniGame = Engine.Lookup("MiniGameUI");
        BonusMode bonus = Engine.Lookup("BonusMode").GetComponent<BonusMode>();
        decimal before = Mechanics.Currency2;
        // Open marks the mini-game as open and activates its panel, which is how a round starts
        // here.
        void Open()
        {
            Buttons.MiniGameOpen = true;
            miniGame.SetActive(true);
        }
        try
        {
            Open();
            Engine.Run(1);
            // Scores one point. After 16.5 s the round has closed and paid 1 badge.
            bonus.Up();
            Engine.Run(16.5f);
            Assert.Equal((false, 1m), (Buttons.MiniGameOpen, Mechanics.Currency2 - before));
            Open();
            // The second round scores nothing and pays nothing more, so it did not carry the first
            // round's point.
            Engine.Run(16.5f);
            Assert.Equal((false, 1m), (Buttons.MiniGameOpen, Mechanics.Currency2 - before));
        }
        finally
        {
            // Removes collectables left from the rounds, then clears the bonus timestamp.
            foreach (GameObject item in GameObject.FindGameObjectsWithTag("Collect")) UnityEngine.Object.Destroy(item);
            (Buttons.MiniGameOpen, Mechanics.Currency2, GameManager.BonusMode) = (false, before, DateTime.MinValue);
            Engine.Run(0.1f);
        }
    }

    [Fact]
    public void APasserByRollBlockedOffTheMainScreenLeavesLaterOnesFree()
    {
        Mechanics mechanics = GameObject.Find("Main Camera").GetComponent<Mechanics>();
        (Mechanics.ScreenNumber, Mechanics.NPCSpawned, GameManager.Claimed) = (3, false, true);
        try
        {
            // On Screen 3 the spawn roll is blocked and nothing is marked as spawned.
            mechanics.NPCSpawn();
            Assert.False(Mechanics.NPCSpawned);
            Mechanics.ScreenNumber = 1;
            // After the blocked roll, a roll on Screen 1 still spawns a passer-by.
            mechanics.NPCSpawn();
            Assert.True(Mechanics.NPCSpawned);
            GameObject passerBy = GameObject.FindGameObjectWithTag("NPC");
            // Only the camera's Mechanics walks it, 1 unit a step: 50 a second, x = 400 in 16 s.
            Engine.Run(1);
            // Starting at x = -400, one second at 50 units a second puts it at -350.
            Assert.Equal(-350, passerBy.transform.localPosition.x, 0.5);
            Engine.Run(15.5f);
            // By 16.5 s it has crossed and been destroyed, so the reference compares equal to
            // null.
            Assert.True(passerBy == null);
        }
        finally
        {
            foreach (GameObject npc in GameObject.FindGameObjectsWithTag("NPC")) UnityEngine.Object.Destroy(npc);
            (Mechanics.NPCSpawned, GameManager.Claimed) = (false, false);
            Engine.Run(0.1f);
        }
    }

    [Fact]
    public void ATenfoldBeggarPayoutFadesItsPopupIn()
    {
        (Mechanics.ScreenNumber, Income.Beggars, Income.Perk4, Income.begtimer) = (1, 1, true, 0);
        try
        {
            // With the beggar timer at 0, 1.3 s is enough for a tenfold payout and for its popup
            // to reach full opacity.
            Engine.Run(1.3f);
            Assert.Equal(1, GameObject.Find("IncomeText").GetComponent<Text>().color.a);
        }
        finally
        {
            (Income.Beggars, Income.Perk4) = (0, false);
        }
    }

    [Fact]
    public void AnApprovedJewelPackAddsItsJewelsAndADeclinedOneNothing()
    {
        float before = Income.Jewels;
        UnityPurchasing.ApprovedByTest = true;
        try
        {
            IAP.Instance.Buy100Jewels();
            IAP.Instance.Buy250Jewels();
            IAP.Instance.Buy500Jewels();
            IAP.Instance.Buy1000Jewels();
            IAP.Instance.Buy2500Jewels();
            IAP.Instance.Buy5000Jewels();
            IAP.Instance.Buy10000Jewels();
            // With approval on, all seven packs pay: 100 + 250 + 500 + 1000 + 2500 + 5000 + 10000
            // = 19350.
            Assert.Equal(19350, Income.Jewels - before);
        }
        finally
        {
            UnityPurchasing.ApprovedByTest = false;
        }
        IAP.Instance.Buy10000Jewels();
        // With approval off, the 10000 pack adds nothing.
        Assert.Equal(19350, Income.Jewels - before);
    }
}
