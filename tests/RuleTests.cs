/*
 * Calls GameManager's sprite and collider methods directly through GameController.instance.gm, and
 * repeats runs to measure counts that only show up over many goals or game overs. CloseAll turns
 * all three band colliders of a cone back on, so the next call's opening can be seen alone, and
 * OpenBand then expects exactly one disabled collider. Ad fill is set for each Open through the
 * no-fill list, and the best is set in PlayerPrefs before the runs.
 */
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The rules the scenes rest on: bands, rainbows, counters, refusals, the best and the ads.
public class RuleTests : GameTest
{
    /// <summary>
    /// Re-enables the colliders of children 0 to 2, so a band left open earlier is not counted as
    /// open.
    /// </summary>
    static void CloseAll(GameObject cone)
    {
        for (int i = 0; i < 3; i++)
        {
            cone.transform.GetChild(i).GetComponent<Collider>().enabled = true;
        }
    }

    [Fact]
    public void EachCharacterPassesTheBandOfItsColourInEveryCombinationAlsoAfterARainbow()
    {
        // For each character, 40 random sprite draws for each of two cones must always open the
        // band with that character's colour.
        for (int n = 1; n <= 3; n++)
        {
            Open();
            Play(n);
            GameManager gm = GameController.instance.gm;
            var seen = new HashSet<string>();
            for (int i = 0; i < 40; i++)
            {
                gm.SetTopConeSpriteRandomly3();
                gm.SetBottomConeSpriteRandomly2();
                foreach (GameObject cone in new[] { Find("cone_top3"), Find("cone_bottom2") })
                {
                    Assert.Equal(ColourBand(cone, n), OpenBand(cone));
                    CloseAll(cone);
                    seen.Add(cone.tag);
                }
                // The rainbow numbers 6 and 2 name cone_top3 and cone_bottom2. After CloseAll,
                // each call must open the colour band again for the cone's current tag.
                gm.changeColliderAfterRainbow(6);
                gm.changeColliderAfterRainbow(2);
                Assert.Equal(ColourBand(Find("cone_top3"), n), OpenBand(Find("cone_top3")));
                Assert.Equal(ColourBand(Find("cone_bottom2"), n), OpenBand(Find("cone_bottom2")));
            }
            // Over 80 draws, all six colour combinations must occur.
            Assert.Equal(6, seen.Count);
        }
    }

    [Fact]
    public void ChangeColliderAfterRainbowOpensTheSlotThatEachRainbowNumberNames()
    {
        Open();
        Play();
        string[] cones = { "cone_top1", "cone_top2", "cone_top3", "cone_top4", "cone_bottom1", "cone_bottom2", "cone_bottom3", "cone_bottom4" };
        // Bottom cones 1 to 4 are numbered 1 to 4, top cones 2 to 4 are 5 to 7, and top cone 1 is
        // 8. For example, the first pass calls 8 and expects only cone_top1 to open.
        int[] numbers = { 8, 5, 6, 7, 1, 2, 3, 4 };
        for (int i = 0; i < cones.Length; i++)
        {
            foreach (string name in cones)
            {
                CloseAll(Find(name));
            }
            GameController.instance.gm.changeColliderAfterRainbow(numbers[i]);
            string[] opened = cones.Where(c => Enumerable.Range(0, 3).Any(b => !Find(c).transform.GetChild(b).GetComponent<Collider>().enabled)).ToArray();
            Assert.Equal(new[] { cones[i] }, opened);
        }
    }

    [Fact]
    public void ARainbowComesEveryFourToSixGoalsAndTheSpinRestartsEveryTenGoals()
    {
        Open();
        Play();
        // The tap starts the first spin tween before the goals are counted.
        Run("tap", "wait 0.6");
        var intervals = new List<int>();
        int last = 0;
        for (int goal = 1; goal <= 40; goal++)
        {
            Goal();
            if (GameController.instance.isRainbowVisile)
            {
                // The gap since the goal that last showed a rainbow is recorded.
                intervals.Add(goal - last);
                last = goal;
            }
            // Each tenth goal adds a tween on CakeTop: goal 9 gives 1 + 0 = 1, goal 10 gives 2,
            // and goal 40 gives 5.
            Assert.Equal(1 + goal / 10, TweensOn("CakeTop"));
        }
        Assert.All(intervals, i => Assert.InRange(i, 4, 6));
        // Every gap is 4, 5 or 6 goals, and all three occur.
        Assert.Equal(3, intervals.Distinct().Count());
    }

    [Fact]
    public void ARefusalShowsForTwoSecondsWithTooLittleGoldOrNoVideoAnywhere()
    {
        // Neither network fills. The refusal shows for two seconds, AdMob logs one more no-fill
        // request, and no gold is added.
        Open("admob,chartboost");
        int requests = Count("[AdMob] rewarded video has no fill");
        Run("click MainMenu OnClickRewardeVideoButton");
        Assert.True(Find("NotRewardedObj").activeSelf && !Find("RewardedObj").activeSelf);
        Assert.Equal(requests + 1, Count("[AdMob] rewarded video has no fill"));
        Run("wait 2");
        Assert.True(Find("RewardedObj").activeSelf && !Find("NotRewardedObj").activeSelf);
        Assert.Equal(0, Gold);

        Play();
        Crash();
        // The GameOver video button shows the same refusal on the end screen.
        Run("click GameOver OnRewardedVideoButtonClicked");
        Assert.True(Find("EndScreen/NotRewardedObj").activeSelf);
        // 99 gold is one short of the revive price, so the scene stays on GameOver with the revive
        // refusal for two seconds and the gold unchanged.
        PlayerPrefs.SetInt("rewardedGold", 99);
        Run("click GameOver OnReviveButtonClicked", "wait 0.1");
        Assert.Equal("GameOver", Engine.ActiveScene);
        Assert.True(Find("NotReviveObj").activeSelf && !Find("ReviveObj").activeSelf);
        Run("wait 2");
        Assert.True(Find("ReviveObj").activeSelf && !Find("NotReviveObj").activeSelf);
        Assert.True(Find("EndScreen/RewardedObj").activeSelf);
        Assert.Equal(99, Gold);
    }

    [Fact]
    public void TheBestIsSavedAndReportedOnlyWhenBeaten()
    {
        Open();
        // With a best of 2, runs scoring 1, 2 and 3 mean only the last one beats it, so exactly
        // one score line is logged.
        PlayerPrefs.SetInt("HighScore", 2);
        foreach (int score in new[] { 1, 2, 3 })
        {
            Play();
            for (int i = 0; i < score; i++)
            {
                Goal();
            }
            Crash();
            Run("click GameOver OnCollidersClick", "click GameOver OnHomeButtonClicked", "wait 0.1");
        }
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(1, Count("[Play Games] score"));
        Assert.Equal(1, Count("[Play Games] score 3 reported"));
    }

    [Fact]
    public void AnInterstitialShowsAtEveryThirdGameOver()
    {
        Open();
        Play();
        var shown = new List<int>();
        // Nine crashes with a replay after each; only the 3rd, 6th and 9th show an interstitial.
        for (int gameOver = 1; gameOver <= 9; gameOver++)
        {
            int before = Count("[AdMob] interstitial shown");
            Crash();
            if (Count("[AdMob] interstitial shown") > before)
            {
                shown.Add(gameOver);
            }
            Run("click GameOver OnReplayButtonClicked", "wait 0.1");
        }
        Assert.Equal(new[] { 3, 6, 9 }, shown);
    }
}
