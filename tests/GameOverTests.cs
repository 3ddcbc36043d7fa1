/*
 * Checks the GameOver scene that each Crash opens. It covers what the scene shows after a fresh
 * run and after a revived one, when the run's score becomes gold, and where the revive, video,
 * replay and home buttons lead. Every test starts with Open, which loads a fresh MainMenu, and
 * then uses Play, Goal and Crash to reach GameOver with a known score. Gold is read back from the
 * rewardedGold pref.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class GameOverTests : GameTest
{
    [Fact]
    public void OpeningShowsScoreAndBestThenTheScoopAfterAFreshRunOrTheEndScreenAfterARevive()
    {
        Open();
        // The best is set before the run, and this run's 2 does not beat it, so Best still shows
        // 9.
        PlayerPrefs.SetInt("HighScore", 9);
        Play();
        Goal();
        Goal();
        Crash();
        Assert.Equal("2", Text("Score"));
        Assert.Equal("9", Text("Best"));
        Assert.True(Find("ScoopPanel").activeSelf);
        // After a fresh run the scoop panel is up and the end screen waits off to the side at x =
        // 1500.
        Assert.Equal(1500f, Find("EndScreen").transform.localPosition.x);
        // Without a collect click, three seconds pass and no gold is added.
        Run("wait 3");
        Assert.Equal(0, Gold);

        // 100 gold is exactly the revive price, so the revive goes through and leaves 0 gold.
        PlayerPrefs.SetInt("rewardedGold", 100);
        Run("click GameOver OnReviveButtonClicked", "wait 0.1");
        Goal();
        Crash();
        Assert.Equal("3", Text("Score"));
        // A revived run ends straight on the end screen at x = 0, with no scoop panel and no
        // Colliders button to press.
        Assert.False(Find("ScoopPanel").activeSelf);
        Assert.Equal(0f, Find("EndScreen").transform.localPosition.x);
        Assert.False(Find("Colliders").activeSelf);
        // The score becomes gold on its own here: 0 left after paying, plus 3, gives 3.
        Run("wait 2.1");
        Assert.Equal(3, Gold);
        Assert.Equal("3", Text("Gold"));
    }

    [Fact]
    public void CollectSlidesTheScoopOutSavesTheBestAndAddsTheScoreToGoldTwoSecondsLater()
    {
        Open();
        PlayerPrefs.SetInt("rewardedGold", 10);
        Play();
        Goal();
        Goal();
        Goal();
        Crash();
        // Collect saves the best of 3 and reports it once right away, but the gold waits.
        Run("click GameOver OnCollidersClick");
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(1, Count("[Play Games] score 3 reported to " + Scenes.Leaderboard));
        Assert.False(Find("Colliders").activeSelf);
        // The gold is added about two seconds later: still 10 at 1.9 s, and 10 + 3 = 13 by 2.1 s.
        Run("wait 1.9");
        Assert.Equal(10, Gold);
        Run("wait 0.2");
        Assert.Equal(13, Gold);
        Assert.Equal("13", Text("Gold"));
        Assert.Equal("3", Text("Best"));
        Assert.Equal(-1500f, Find("ScoopPanel").transform.localPosition.x);
        Assert.Equal(0f, Find("EndScreen").transform.localPosition.x);
        // A second collect adds nothing more, so gold stays at 13.
        Run("click GameOver OnCollidersClick", "wait 2.1");
        Assert.Equal(13, Gold);
    }

    [Fact]
    public void ReviveForAHundredGoldCarriesTheScoreIntoANewRun()
    {
        Open();
        PlayerPrefs.SetInt("rewardedGold", 150);
        Play();
        Goal();
        Goal();
        Crash();
        Run("click GameOver OnReviveButtonClicked");
        // The price is taken at the click: 150 − 100 = 50.
        Assert.Equal(50, Gold);
        Run("wait 0.1");
        Assert.Equal("GamePlay", Engine.ActiveScene);
        // The new run starts from the old score of 2, so one more goal shows 3.
        Assert.Equal("2", Text("ScoreText"));
        Goal();
        Assert.Equal("3", Text("ScoreText"));
    }

    [Fact]
    public void ReviveByAChartboostOrAdMobVideoCarriesTheScoreIntoANewRun()
    {
        // The empty list lets Chartboost fill the first pass, and "chartboost" makes it fail on
        // the second pass so AdMob shows the video. Output is kept across both Opens, so each
        // network is counted once.
        foreach (string noFill in new[] { "", "chartboost" })
        {
            Open(noFill);
            Play();
            Goal();
            Crash();
            Run("click GameOver OnRewardedVideoButtonClicked", "wait 0.1");
            // At 0.1 s the video is still playing; by 0.25 s the revived run is open with its
            // score of 1.
            Assert.Equal("GameOver", Engine.ActiveScene);
            Run("wait 0.15");
            Assert.Equal("GamePlay", Engine.ActiveScene);
            Assert.Equal("1", Text("ScoreText"));
        }
        Assert.Equal(1, Count("[Chartboost] rewarded video shown"));
        Assert.Equal(1, Count("[AdMob] rewarded video shown"));
    }

    [Fact]
    public void ReplayStartsFromZeroAndShowsTheScoopAgainAndHomeOpensTheMenu()
    {
        Open();
        PlayerPrefs.SetInt("rewardedGold", 100);
        Play();
        Goal();
        Crash();
        Run("click GameOver OnReviveButtonClicked", "wait 0.1");
        Crash();
        // The second crash comes after a revive, so no scoop panel is shown.
        Assert.False(Find("ScoopPanel").activeSelf);
        // Replay starts a run from 0, and the scoop panel is back after its crash.
        Run("click GameOver OnReplayButtonClicked", "wait 0.1");
        Assert.Equal("0", Text("ScoreText"));
        Crash();
        Assert.Equal("0", Text("Score"));
        Assert.True(Find("ScoopPanel").activeSelf);

        Run("click GameOver OnHomeButtonClicked", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        // Home opens the menu with the gameplay music source stopped.
        Assert.False(Get<AudioSource>("GamePlaySoundManager").isPlaying);
    }
}
