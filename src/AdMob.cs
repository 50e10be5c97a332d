/*
 * Runs rewarded video ads through the shared RewardBasedVideoAd object. Start registers this
 * component's handlers and requests an ad, ShowRewardBasedAd plays it once it has loaded, and
 * HandleOnAdRewarded grants a reward picked by the static id, which must be set before the ad is
 * shown. Rewards are written straight into static fields on GameManager and Income. Closing or
 * failing to load requests another ad, and each reward branch ends by calling Start again.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

public class AdMob : MonoBehaviour
{
    public string BannerAdvertID;
    public string FullScreenAdvertID;
    public string RewardBasedVideoID = "YOUR_REWARDED_AD_UNIT_ID";

    public static bool watchedm;
    public static bool watched;
    public static bool adload;

    // additional check to see which button has been pressed
    public static int id;

    private RewardBasedVideoAd rewardBasedVideo;
    private InterstitialAd interstitial;
    private BannerView bannerView;

    public static AdMob Instance;

    public void Start()
    { 
        Instance = this;
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Removing before adding keeps each handler registered once, even though Start runs again
        // after every reward.
        rewardBasedVideo.OnAdRewarded -= this.HandleOnAdRewarded;
        rewardBasedVideo.OnAdClosed -= this.HandleOnAdClosed;
        rewardBasedVideo.OnAdFailedToLoad -= this.HandleOnAdFailedToLoad;
        rewardBasedVideo.OnAdRewarded += this.HandleOnAdRewarded;
        rewardBasedVideo.OnAdClosed += this.HandleOnAdClosed;
        rewardBasedVideo.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;

        this.LoadRewardBasedAd();
        // Because every reward branch ends in Start, watched is back to false once a reward
        // handler returns.
        watched = false;
    }

    // A destroyed AdMob stops hearing the shared ad object, so only the live one grants rewards.
    public void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleOnAdRewarded;
        RewardBasedVideoAd.Instance.OnAdClosed -= this.HandleOnAdClosed;
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= this.HandleOnAdFailedToLoad;
    }

    public void OpenStore()
    {
        Application.OpenURL("Android Store Page" );
        
    }

    // loads the video ad
    public void LoadRewardBasedAd()
    {
        this.rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(),
                                     RewardBasedVideoID);

    }

    // shows the loaded video ad
    public void ShowRewardBasedAd()
    {
        // When no ad is ready, the button is hidden and nothing is requested here; the next load
        // comes from Start or the closed and failed handlers.
        if (this.rewardBasedVideo.IsLoaded())
        {
            if(GameObject.Find("AdvertButton"))
            GameObject.Find("AdvertButton").SetActive(true);
            this.rewardBasedVideo.Show();


        }
        else
        {
            if (GameObject.Find("AdvertButton"))
            GameObject.Find("AdvertButton").SetActive(false);
            Debug.Log("Adverts not loaded.");
        }
    }

    /// <summary>
    /// Requests a fresh ad right away on each failure.
    /// </summary>
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        this.LoadRewardBasedAd();
    }

    // received a reward, apply it
    public void HandleOnAdRewarded(object sender, Reward args)
    {
        // id 1 doubles the base multiplier and records the time; ids 2 and 5 add jewels; ids 3, 4
        // and 6 switch on a bonus flag; any other id grants nothing and skips Start.
        if (id == 1)
        {
            watchedm = true;
            GameManager.AdRan = true;
            Income.BaseMultiplier = 2;
            GameManager.LastWatched = DateTime.Now;
            Start();
        }
        else if (id == 2)
        {

            // For example, with GoldPlay on and watched false, Jewels rises by 100, or by 50 with
            // GoldPlay off; with watched already true nothing is added.
            if (Income.GoldPlay && !watched)
            {
                watched = true;
                Income.Jewels += 100;
            }
            else if (!Income.GoldPlay && !watched)
            {
                watched = true;
                Income.Jewels += 50;
            }

            watched = true;
            Start();
        }

        else if (id == 3)
        {
            Income.TapMulti = true;
            watched = true;
            Start();
        }
        else if (id == 4)
        {
            Income.RoomMulti = true;
            watched = true;
            Start();
        }
        else if (id == 5)
        {
            if (Income.GoldPlay && !watched)
            {
                Income.Jewels += 100;
            }
            else if (!Income.GoldPlay && !watched)
            {
                Income.Jewels += 50;
            }

            watched = true;
            Start();
        }
        else if (id == 6)
        {
            GameManager.DoubleIncome = true;
            watched = true;
            Start();
        }
    }

    // video has been closed, reset and load new video.
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        
        // Reruns Start, which re-registers the handlers, requests a new ad and clears watched.
        Start();
    }

    // video ad closed, loading new one
    public void HandleOnAdClosed(object sender, EventArgs args)
    {

        // Loads the next ad so a later ShowRewardBasedAd finds one ready.
        LoadRewardBasedAd();
    }
    public void onResume()
    {
        LoadRewardBasedAd();
    }


}
