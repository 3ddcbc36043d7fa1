/*
 * Drives the GamePlay scene through the command runner: the idle start before the first tap, tap
 * physics, scoring through goal triggers, band recolouring and rainbows, the crash, pause, and the
 * sound buttons. Each test opens the menu and uses Play to reach GamePlay with a chosen character.
 * Input is given as "tap", "enter", "exit", "click" and "wait" commands. Results are read from
 * scene objects, components, the number of iTween components and logged lines.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
    [Fact]
    public void ARunShowsOnlyTheCharacterAndStartsOnTheFirstTap()
    {
        Open();
        // Play(2) leaves only Player2 active. Before the first tap the cake halves stay at their
        // start heights with no tweens, gravity is off and no music plays.
        Play(2);
        Run("wait 0.5");
        Assert.False(Find("Player1").activeSelf || Find("Player3").activeSelf);
        Assert.Equal(-3.36f, Find("CakeBottom").transform.localPosition.y, 3);
        Assert.Equal(5.37f, Find("CakeTop").transform.localPosition.y, 3);
        // With Open's default seed of 1, the first bottom cone starts on the cone2 sprite.
        Assert.Equal("cone2", Get<SpriteRenderer>("cone_bottom1").sprite.name);
        Assert.False(Get<AudioSource>("SoundManager").isPlaying);
        Assert.False(Get<AudioSource>("GamePlaySoundManager").isPlaying);
        Assert.False(Get<Rigidbody>("Player2").useGravity);
        Assert.Equal(0, TweensOn("CakeTop") + TweensOn("CakeBottom"));

        // The first tap starts one tween on each cake half, turns gravity on and starts the
        // gameplay music.
        Run("tap", "wait 0.5");
        Assert.Equal(1, TweensOn("CakeTop"));
        Assert.Equal(1, TweensOn("CakeBottom"));
        Assert.True(Get<Rigidbody>("Player2").useGravity);
        Assert.True(Get<AudioSource>("GamePlaySoundManager").isPlaying);
    }

    [Fact]
    public void EachTapGivesTheSameUpwardSpeedAndTheFlapAndTiltsTheCharacter()
    {
        Open();
        Play();
        Assert.False(Get<AudioSource>("Player1").isPlaying);
        Run("tap");
        // A tap sets the vertical speed to 5 rather than adding to it, and it plays the flap
        // sound.
        Assert.Equal(5f, Get<Rigidbody>("Player1").velocity.y, 3);
        Assert.True(Get<AudioSource>("Player1").isPlaying);
        Run("wait 0.3");
        // Gravity pulls the speed down. A fall of about 9.81 per second squared gives 5 − 0.3 ×
        // 9.81 ≈ 2.06, and the image tilts up while rising.
        Assert.InRange(Get<Rigidbody>("Player1").velocity.y, 1.5f, 2.5f);
        Assert.True(Find("Player1/Image").transform.rotation.z > 0f);
        Run("wait 0.5", "tap");
        // After 0.8 s of falling, the next tap still gives exactly 5.
        Assert.Equal(5f, Get<Rigidbody>("Player1").velocity.y, 3);
    }

    [Fact]
    public void NoHopAtTheHeightCapWhilePausedOrAfterTheCrash()
    {
        Open();
        Play();
        Rigidbody body = Get<Rigidbody>("Player1");
        Run("tap");
        // At a height of 1.8 the tap gives no hop.
        body.transform.position = new Vector3(0f, 1.8f, 0f);
        Run("tap");
        Assert.True(body.velocity.y < 5f);

        body.transform.position = Vector3.zero;
        // While paused a tap does nothing. OnRestartButtonClicked resumes, so the next tap gives 5
        // again.
        Run("click GameManager OnPauseButtonClicked", "tap");
        Assert.True(body.velocity.y < 5f);
        Run("click GameManager OnRestartButtonClicked", "tap");
        Assert.Equal(5f, body.velocity.y, 3);

        // Touching closed band0 ends the run, and a tap after that leaves the body falling.
        Run("enter Player1 cone_bottom1/band0", "tap");
        Assert.True(body.velocity.y < 0f);
    }

    [Fact]
    public void EveryGoalScoresOnceWithItsSoundAndTheFirstRevealsTheHiddenCones()
    {
        Open();
        Play();
        Assert.False(Find("cone_top1").activeSelf || Find("cone_bottom4").activeSelf);
        // Entering the same goal twice without leaving it scores only once. The first goal also
        // shows cone_top1 and cone_bottom4, which were hidden until then.
        Run("enter Player1 cone_bottom1/gap/Goal", "enter Player1 cone_bottom1/gap/Goal");
        Assert.Equal("1", Text("ScoreText"));
        Assert.True(Find("cone_top1").activeSelf && Find("cone_bottom4").activeSelf);
        Run("exit Player1 cone_bottom1/gap/Goal");
        Goal("cone_bottom2");
        Goal("cone_top1");
        Assert.Equal("3", Text("ScoreText"));
        // Each scored goal plays one goal sound: three goals, three lines.
        Assert.Equal(3, Count("[sound] goal"));
    }

    [Fact]
    public void TheRecolourZoneRecoloursAConeAndAfterFourToSixGoalsMakesARainbow()
    {
        Open();
        Play(3);
        // The RecolourZone touching a band of cone_top2 gives that cone the sprite named after its
        // tag: "spriteK" becomes "coneK". It also opens the band with character 3's colour.
        Run("enter RecolourZone cone_top2/band0");
        GameObject cone = Find("cone_top2");
        Assert.Equal("cone" + cone.tag.Substring(6), cone.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(ColourBand(cone, 3), OpenBand(cone));

        int goals = 0;
        while (!GameController.instance.isRainbowVisile)
        {
            Goal();
            goals++;
        }
        // Counts the goals until a rainbow shows, which takes 4 to 6.
        Assert.InRange(goals, 4, 6);
        // Picks band 1 if band 0 is open, and band 0 otherwise, so the band entered is closed.
        string closed = "cone_bottom3/band" + (OpenBand(Find("cone_bottom3")) == 0 ? 1 : 0);
        Run("enter RecolourZone " + closed);
        // Recolouring at a closed band while a rainbow is due hides that cone and shows rainbow3
        // in its place.
        Assert.False(Find("cone_bottom3").activeSelf);
        Assert.True(Find("rainbow3").activeInHierarchy);
    }

    [Fact]
    public void EachRainbowScoresSwapsTheCharacterAndRestoresAndRecoloursItsSlot()
    {
        Open();
        Play();
        // Two rainbows in a row, each taken from the slot of cone_top2, which
        // changeColliderAfterRainbow calls 5.
        for (int rainbow = 0; rainbow < 2; rainbow++)
        {
            int before = PlayerPrefs.GetInt("selectedPlayer");
            while (!GameController.instance.isRainbowVisile)
            {
                Goal();
            }
            Run("enter RecolourZone cone_top2/band" + (OpenBand(Find("cone_top2")) == 0 ? 1 : 0));
            int score = int.Parse(Text("ScoreText"));
            // Touching the rainbow switches the character, plays that character's clip, and raises
            // the score.
            Run("enter Player1 rainbow5");
            int now = PlayerPrefs.GetInt("selectedPlayer");
            Assert.NotEqual(before, now);
            Assert.Equal("Player" + now, Get<tk2dSpriteAnimator>("Player1/Image").CurrentClip);
            Assert.True(int.Parse(Text("ScoreText")) > score);
            // Cone_top2 comes back, and its open band now matches the new character's colour.
            Assert.True(Find("cone_top2").activeSelf);
            Assert.False(Find("rainbow5").activeInHierarchy);
            Assert.Equal(ColourBand(Find("cone_top2"), now), OpenBand(Find("cone_top2")));
        }
    }

    [Fact]
    public void TouchingAClosedBandEndsTheRunAndOpensGameOverOneSecondLater()
    {
        Open();
        Play();
        Run("tap", "wait 0.2", "enter Player1 cone_bottom1/band0");
        // The crash sets the speed to about −3 and turns the character to −90.
        Assert.Equal(-3f, Get<Rigidbody>("Player1").velocity.y, 1);
        Assert.Equal(-90f, Get<Bird>("Player1").lookRotation.z);
        Assert.Equal(1, Count("[sound] death"));
        // It also plays the death sound once, stops the music and the flap, and removes the cake
        // tweens.
        Assert.False(Get<AudioSource>("GamePlaySoundManager").isPlaying);
        Assert.False(Get<AudioSource>("Player1").isPlaying);
        Assert.Equal(0, TweensOn("CakeTop") + TweensOn("CakeBottom"));
        // GameOver opens between 0.9 and 1.1 seconds after the crash.
        Run("wait 0.9");
        Assert.Equal("GamePlay", Engine.ActiveScene);
        Run("wait 0.2");
        Assert.Equal("GameOver", Engine.ActiveScene);
    }

    [Fact]
    public void PauseShowsScoreAndBestAndStopsTimeAndMusicUntilResume()
    {
        Open();
        Play();
        // The best is set after GamePlay opened, and the pause panel still shows it.
        PlayerPrefs.SetInt("HighScore", 7);
        Run("tap");
        Goal();
        Run("click GameManager OnPauseButtonClicked");
        Assert.True(Find("PausePanel").activeSelf);
        Assert.Equal("1", Text("PauseScore"));
        Assert.Equal("7", Text("PauseBest"));
        Assert.False(Get<AudioSource>("GamePlaySoundManager").isPlaying);
        // While paused the character holds its height for a whole second, and the spin tween is
        // gone.
        Vector3 at = Find("Player1").transform.position;
        Run("wait 1");
        Assert.Equal(at.y, Find("Player1").transform.position.y);
        Assert.Equal(0, TweensOn("CakeTop"));

        // After resuming, the panel is hidden, the character moves again, and the tween and music
        // are back.
        Run("click GameManager OnRestartButtonClicked", "wait 0.2");
        Assert.False(Find("PausePanel").activeSelf);
        Assert.NotEqual(at.y, Find("Player1").transform.position.y);
        Assert.Equal(1, TweensOn("CakeTop"));
        Assert.True(Get<AudioSource>("GamePlaySoundManager").isPlaying);
    }

    [Fact]
    public void TheSoundButtonsSwapAndMuteEveryScene()
    {
        Open();
        Play();
        Assert.True(Find("SoundOn").activeSelf && !Find("SoundOff").activeSelf);
        // OnUnMuteBtnClicked is the one that shows SoundOff and sets the listener volume to 0. A
        // goal scored while muted is logged as muted.
        Run("click GameManager OnUnMuteBtnClicked");
        Assert.True(Find("SoundOff").activeSelf && !Find("SoundOn").activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Goal();
        Assert.Equal(1, Count("[sound] goal (muted)"));
        Run("click GameManager OnPauseButtonClicked", "click GameManager OnHomeButtonClicked", "wait 0.1");
        Assert.False(Get<AudioSource>("SoundManager").isPlaying);

        Play();
        // The muted state lasts into the next run, and OnMuteBtnClicked brings the volume back to
        // 1.
        Assert.True(Find("SoundOff").activeSelf);
        Run("click GameManager OnMuteBtnClicked");
        Assert.True(Find("SoundOn").activeSelf && !Find("SoundOff").activeSelf);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void HomeAndReplayFromPauseOpenTheMenuOrANewRunFromZero()
    {
        Open();
        Play();
        Run("tap");
        Goal();
        Goal();
        // Replay from pause opens a new GamePlay with the score at 0.
        Run("click GameManager OnPauseButtonClicked", "click GameManager OnReplayButtonClicked", "wait 0.1");
        Assert.Equal("GamePlay", Engine.ActiveScene);
        Assert.Equal("0", Text("ScoreText"));
        // The new run starts on a tap like the first one: the tween is back and the character
        // rises above 0.5.
        Run("tap", "wait 0.5");
        Assert.Equal(1, TweensOn("CakeTop"));
        Assert.True(Find("Player1").transform.position.y > 0.5f);
        Goal();
        Assert.Equal("1", Text("ScoreText"));

        Run("click GameManager OnPauseButtonClicked", "click GameManager OnHomeButtonClicked", "wait 0.1");
        Assert.Equal("MainMenu", Engine.ActiveScene);
        // Home from pause opens the menu with time running again and no revive score kept.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, GameController.instance.revive_Score);
    }

    [Fact]
    public void TheTapTextFadesInFromTransparentToWhite()
    {
        Open();
        Play();
        // The tap text starts fully transparent, is partly visible at 0.6 s, and is opaque white
        // by 1.6 s.
        Assert.Equal(0f, Get<tk2dTextMesh>("TapText").color.a);
        Run("wait 0.6");
        Assert.InRange(Get<tk2dTextMesh>("TapText").color.a, 0.3f, 0.8f);
        Run("wait 1");
        Color color = Get<tk2dTextMesh>("TapText").color;
        Assert.True(color.a >= 1f && color.r == 1f && color.g == 1f && color.b == 1f);
    }
}
