/*
 * Checks the ad, social and storage services through the lines they log. It covers AdMob and
 * Chartboost loading and showing, the Facebook start-up order, Play Games sign-in and its
 * leaderboard, and prefs that last across two Opens through a file. Counts are taken over all
 * console output since the test began, so they include lines logged during Open.
 */
using System.IO;
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServicesTests : GameTest
{
    [Fact]
    public void AdMobLoadsAtStartReloadsAfterEachCloseAndLogsTheBannerEvents()
    {
        // Chartboost has no fill, so the menu's video comes from AdMob, and AdMob loads a second
        // one after it.
        Open("chartboost");
        Assert.Equal(1, Count("[AdMob] initialised: admob-app-id"));
        Assert.Equal(1, Count("[AdMob] rewarded video loaded"));
        Assert.Equal(1, Count("[AdMob] interstitial loaded"));
        Run("click MainMenu OnClickRewardeVideoButton");
        Assert.Equal(2, Count("[AdMob] rewarded video loaded"));
        // Of three interstitial calls in a row, one shows an ad and one new load follows.
        Run("click AdsManager Show_InterstitialAd", "click AdsManager Show_InterstitialAd", "click AdsManager Show_InterstitialAd");
        Assert.Equal(1, Count("[AdMob] interstitial shown"));
        Assert.Equal(2, Count("[AdMob] interstitial loaded"));
        Run("click AdsManager RequestAdmobBanner");
        Assert.Equal(1, Count("HandleAdLoaded event received"));
        Assert.Equal(1, Count("[AdMob] banner shown"));
    }

    [Fact]
    public void ChartboostCachesAtStartShowsOrCachesAgainAndRecachesAClosedVideo()
    {
        Open();
        // With fill, Chartboost shows both interstitials, and a rewarded video is cached again
        // after the video button is used.
        Run("click Chartboost ShowInterstitialAds", "click Chartboost ShowInterstitialAds");
        Assert.Equal(2, Count("[Chartboost] interstitial shown"));
        Run("click MainMenu OnClickRewardeVideoButton");
        Assert.True(Chartboost.hasRewardedVideo(CBLocation.Default));

        Open("chartboost");
        Run("click Chartboost ShowInterstitialAds");
        // Once Chartboost has no fill, its start-up cache and the show log two no-fill lines
        // together.
        Assert.Equal(2, Count("[Chartboost] interstitial has no fill"));
    }

    [Fact]
    public void FacebookIsInitialisedAtStartThenTheActivationIsSent()
    {
        Open();
        int init = Output.IndexOf("[Facebook] SDK initialised");
        Assert.True(init >= 0);
        // The activation is sent only after the SDK reports that it has initialised.
        Assert.True(Output.IndexOf("[Facebook] app activation sent") > init);
    }

    [Fact]
    public void PlayGamesSignsInAtStartAndANewBestReachesTheLeaderboard()
    {
        Open();
        Assert.True(Social.localUser.authenticated);
        Play();
        Goal();
        Crash();
        Run("click GameOver OnCollidersClick", "click GameOver OnLeaderboardButtonClicked");
        // After a collect with score 1, the leaderboard opens showing a best of 1.
        Assert.Equal(1, Count("[Play Games] leaderboard " + Scenes.Leaderboard + ", best 1"));
    }

    [Fact]
    public void GoldBestAndTheCharacterLastFromOneStartToTheNext()
    {
        // Uses a random temp file for the prefs, so the second Open reads back what the first one
        // saved.
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        try
        {
            Open(prefsFile: file);
            Run("click MainMenu OnClickRewardeVideoButton");
            Play(3);
            Goal();
            Goal();
            Crash();
            // Gold is 25 from the video plus the collected score of 2, which gives 27.
            Run("click GameOver OnCollidersClick", "wait 2.1");
            PlayerPrefs.Save();

            Open(prefsFile: file);
            Assert.Equal("27", Text("GoldText"));
            Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
            // The saved selectedPlayer of 3 makes the preview start on character 3.
            Assert.Equal("player3", Get<Image>("Canvas/Player").sprite.name);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
