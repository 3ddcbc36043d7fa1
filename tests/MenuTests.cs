/*
 * Covers the main menu that Open loads. It checks the gold display, the menu music and the
 * character preview that cycles, and the one-second Play transition into GamePlay. It also checks
 * character selection, the rewarded-video button (Chartboost first, AdMob when Chartboost has no
 * fill), and the leaderboard button on both the menu and GameOver.
 */
using GooglePlayGames;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void OpeningShowsGoldPlaysMusicAndCyclesThePreviewFromCharacterOne()
    {
        Open();
        Assert.Equal("0", Text("GoldText"));
        Assert.True(Get<AudioSource>("SoundManager").isPlaying);
        Assert.Equal("player1", Get<Image>("Canvas/Player").sprite.name);
        string shown = "";
        // Every 0.3 s the preview moves on, and selectedPlayer follows it. Each entry is the
        // sprite's number (from "playerN") followed by the pref, so the cycle reads 2, 3, 1, 2.
        for (int i = 0; i < 4; i++)
        {
            Run("wait 0.3");
            shown += Get<Image>("Canvas/Player").sprite.name.Substring(6) + PlayerPrefs.GetInt("selectedPlayer") + " ";
        }
        Assert.Equal("22 33 11 22 ", shown);
        // The background has moved off x = 0.
        Assert.NotEqual(0f, Find("Background3").transform.position.x);
    }

    [Fact]
    public void PlaySlidesTheMenuOutForOneSecondThenLoadsTheLastShownCharacter()
    {
        Open();
        // Play is clicked at 0.35 s while character 2 is shown. Halfway through the slide the menu
        // piece is between 500 and 1000, and GamePlay loads at about 1 s.
        Run("wait 0.35", "click MainMenu OnClickPlayButton", "wait 0.5");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.InRange(Find("MenuPiece1").transform.localPosition.x, 500f, 1000f);
        Run("wait 0.55");
        Assert.Equal("GamePlay", Engine.ActiveScene);
        Assert.True(Find("Player2").activeSelf);
        Assert.False(Find("Player1").activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void SetCurrentPlayerStoresItAndMakesItCurrent()
    {
        Open();
        // One click stores the choice in the pref, in GameController and in
        // GameManager.currentPlayer.
        Run("click MainMenu SetCurrentPlayer 3");
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
        Assert.Equal(3, GameController.instance.playerSelected);
        Assert.Equal(GameManager.Players.player3, GameManager.currentPlayer);
    }

    [Fact]
    public void RewardedVideoFromChartboostElseAdMobAddsTwentyFiveGold()
    {
        Open();
        Run("click MainMenu OnClickRewardeVideoButton");
        Assert.Equal(1, Count("[Chartboost] rewarded video shown"));
        Assert.Equal("25", Text("GoldText"));

        // Open resets the in-memory prefs, so the AdMob video also gives 25, not 50.
        Open("chartboost");
        Run("click MainMenu OnClickRewardeVideoButton");
        Assert.Equal(1, Count("[AdMob] rewarded video shown"));
        Assert.Equal("25", Text("GoldText"));
        Assert.Equal(25, Gold);
    }

    [Fact]
    public void LeaderboardOpensTheAndroidBoardFromMenuAndGameOver()
    {
        Open();
        Run("click MainMenu OnLeaderboardButtonClicked");
        Assert.Equal(1, Count("[Play Games] leaderboard " + Scenes.Leaderboard));
        Play();
        Crash();
        Run("click GameOver OnLeaderboardButtonClicked");
        Assert.Equal(2, Count("[Play Games] leaderboard " + Scenes.Leaderboard));
        // Both buttons go to the Play Games board, which is the active social platform.
        Assert.IsType<PlayGamesPlatform>(Social.Active);
    }
}
