/*
 * Runs one round of a game in which two counter-rotating cakes carry cones and rainbow pieces past
 * a player object that falls under gravity. Awake clears flags on GameController.instance, shows
 * the player chosen in PlayerPrefs and sets the sprite of the first bottom cone; Start launches
 * the background and intro tweens, and the first press in Update starts the spin and turns on the
 * player's gravity. The sprite setters pick one of six cone sprites and disable one of each cone's
 * three box colliders, using a fixed table keyed by player and sprite. Score, speed-up and rainbow
 * counters live on GameController.instance, while the selected player and the last chosen cone
 * sprite are static fields here. The pause, resume, mute, home and replay handlers drive
 * Time.timeScale, iTween and scene loads.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The inspector arrays are read at fixed positions, so they need enough entries. players needs
/// three, coneSprites six, hurdles two and backgrounds three. animateObjects needs six, because
/// entry 5 is moved. Each cone list and its rainbow list needs four. With fewer, the calls that
/// read those positions throw index errors.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake with no duplicate check, so the most recently awakened instance wins. Other
    /// scripts reach this class through this field or through GameController.instance.gm.
    /// </summary>
    public static GameManager instance = null;

    /// <summary>
    /// Parent of the top cones. RotateCakes turns it by -360 degrees per loop, the opposite way to
    /// cakeBottom. GameOver and the pause handler stop its tween with iTween.Stop.
    /// </summary>
    public GameObject cakeTop;
    /// <summary>
    /// Bottom cones in a fixed order. Entry N-1 is the cone that SetActiveBottomRainbowN and
    /// SetBottomConeCurrentSpriteN act on. AddScore switches entry 3 on at the first goal.
    /// changeColliderAfterRainbow reaches entries 0 to 3 through its indices 1 to 4.
    /// </summary>
    public List<GameObject> bottomConesList = new List<GameObject>();
    /// <summary>
    /// Top cones in a fixed order. Entry N-1 is the cone that SetActiveTopRainbowN and
    /// SetTopConeCurrentSpriteN act on. changeColliderAfterRainbow reaches entries 1, 2, 3 and 0
    /// through its indices 5, 6, 7 and 8. AddScore switches entry 0 on at the first goal.
    /// </summary>
    public List<GameObject> topConesList = new List<GameObject>();

    /// <summary>
    /// Panel that OnPauseButtonClicked shows and OnRestartButtonClicked hides.
    /// </summary>
    public GameObject pauseGUI;

    /// <summary>
    /// Three child objects of the first top cone, each with a BoxCollider that
    /// SetTopConeCurrentSprite1 enables or disables. SetTopConeColliders only appends, so after
    /// several calls only entries 0 to 2, the children of the first cone recorded, are read.
    /// </summary>
    public List<GameObject> TopConeColliders = new List<GameObject>();
    /// <summary>
    /// Collider triple for the first bottom cone, read by SetBottomConeCurrentSprite1.
    /// SetBottomConeColliders appends to it in child order, so entries 0 to 2 match children 0 to 2
    /// of that cone.
    /// </summary>
    public List<GameObject> BottomConeColliders = new List<GameObject>();

    /// <summary>
    /// Collider triples for the second top cone and the second bottom cone, read by
    /// SetTopConeCurrentSprite2 and SetBottomConeCurrentSprite2. Nothing in this class fills them,
    /// so each must already hold three entries with BoxColliders before those setters run.
    /// </summary>
    public List<GameObject> TopConeColliders2 = new List<GameObject>();
    public List<GameObject> BottomConeColliders2 = new List<GameObject>();

    /// <summary>
    /// Collider triples for the third top and bottom cones, read only by SetTopConeCurrentSprite3
    /// and SetBottomConeCurrentSprite3. Like the second pair, they must be filled in the scene.
    /// </summary>
    public List<GameObject> TopConeColliders3 = new List<GameObject>();
    public List<GameObject> BottomConeColliders3 = new List<GameObject>();

    /// <summary>
    /// Collider triples for the fourth top and bottom cones, read only by SetTopConeCurrentSprite4
    /// and SetBottomConeCurrentSprite4.
    /// </summary>
    public List<GameObject> TopConeColliders4 = new List<GameObject>();
    public List<GameObject> BottomConeColliders4 = new List<GameObject>();

    /// <summary>
    /// Rainbow objects paired by index with topConesList. SetActiveTopRainbowN swaps cone N-1 for
    /// rainbow N-1, and SetActiveCones swaps them all back. That loop runs over topConesList, so
    /// this list must be at least as long.
    /// </summary>
    public List<GameObject> topRainbowList = new List<GameObject>();
    /// <summary>
    /// Bottom rainbow objects, paired by index with bottomConesList in the same way as
    /// topRainbowList is with the top cones.
    /// </summary>
    public List<GameObject> bottomRainbowList = new List<GameObject>();

    public GameObject cakeBottom;
    /// <summary>
    /// Prefabs for generated cones. Entry 0 is cloned under cakeTop and entry 1 under cakeBottom.
    /// </summary>
    public GameObject[] hurdles;
    public GameObject[] rainbows;
    /// <summary>
    /// Player objects indexed by the Players value minus one. SetCurrentPlayer shows only the
    /// selected entry, and SetCurrentPlayerRigidbody changes its gravity, so each entry needs a
    /// Rigidbody component.
    /// </summary>
    public GameObject[] players;

    /// <summary>
    /// Objects that AnimateObjects slides into place at scene start. Only entries 0, 1, 4 and 5 are
    /// moved.
    /// </summary>
    public GameObject[] animateObjects;
    public RectTransform[] moveObjects;
    /// <summary>
    /// Three scrolling backgrounds, each looped by MoveBackgrounds at its own duration.
    /// </summary>
    public GameObject[] backgrounds;
    /// <summary>
    /// Cone sprites indexed 0 to 5. These are the same numbers as ConeSprites_TotalCombinations and
    /// as the Random.Range(0, 6) draws, so at least six entries are needed.
    /// </summary>
    public Sprite[] coneSprites;

    public bool playGame;
    /// <summary>
    /// Set once by GameOver and never cleared here. After it is set, AddScore ignores goals and a
    /// repeated GameOver returns early. A reloaded scene starts a new component with the default
    /// false.
    /// </summary>
    public bool end;
    bool isCounting;
    public int rndMin;
    public int rndMax;
    /// <summary>
    /// Amount added to GameController.instance.cakeRotatingSpeed each time
    /// IncreaseCakeRotatingSpeed fires while that speed is above 30.
    /// </summary>
    public float CakeRotatingSpeedIncrease;

    /// <summary>
    /// Pause panel labels, filled when the pause button is pressed with the current run score and
    /// the stored HighScore.
    /// </summary>
    public Text pause_Score;
    public Text pause_HighScore;

    public AudioClip death;
    public AudioClip goal;

    /// <summary>
    /// Live score label, rewritten from revive_Score by AddScore and addRainbowScore.
    /// </summary>
    public Text score_Text;

    /// <summary>
    /// Leaderboard IDs. OnAddScoreToLeaderBorad passes leaderboardAndroid to Social.ReportScore.
    /// </summary>
    public string leaderboardiOS;
    public string leaderboardAndroid;
    /// <summary>
    /// Goal count, from 4 to 6, at which the next rainbow is flagged. Integer Random.Range excludes
    /// its upper bound of 7. The value is drawn in Start and redrawn each time
    /// RainbowIceCreamAppearence fires.
    /// </summary>
    public int randRainbow;
    /// <summary>
    /// toggleSoundBtn keeps exactly one of these two buttons active. It shows SoundButtonOn while
    /// GameController.isMute is false.
    /// </summary>
    public GameObject SoundButtonOn;
    public GameObject SoundButtonOff;

    /// <summary>
    /// Stays true until the first press in Update. Clearing it makes the start sequence run once
    /// per scene load, because nothing in this class sets it back.
    /// </summary>
    public bool ready = true;
    /// <summary>
    /// True from Awake until the first AddScore. AddScore uses it to switch on bottom cone 3 and
    /// top cone 0 a single time per run.
    /// </summary>
    bool gameplaystarted = true;
    public float spawnTimeRate = 10f;

    #region Player and Cone Visible Variables
    /// <summary>
    /// Numbered from 1, so the int saved under "selectedPlayer" casts directly to a member. A
    /// stored 0, or any value above 3, casts to an unnamed value that matches no switch case.
    /// Player activation, gravity and collider setup are then all left untouched.
    /// </summary>
    public enum Players
    {
        player1 = 1,
        player2,
        player3,
    }

    /// <summary>
    /// Static, so it outlives this component and keeps the last selection across scene loads.
    /// SetCurrentPlayer refreshes it on every Awake.
    /// </summary>
    public static Players currentPlayer;

    /// <summary>
    /// Values 0 to 5 index coneSprites. ToString yields the tags "sprite0" to "sprite5", which the
    /// setters write onto cones and changeColliderAfterRainbow reads back. Those tags must exist in
    /// the project's tag list, because Unity throws when an undefined tag is assigned.
    /// </summary>
    public enum ConeSprites_TotalCombinations
    {
        sprite0 = 0,
        sprite1,
        sprite2,
        sprite3,
        sprite4,
        sprite5,
    }

    /// <summary>
    /// Static and shared by all eight sprite setters. It therefore holds whichever cone, top or
    /// bottom, was re-skinned last.
    /// </summary>
    public static ConeSprites_TotalCombinations currentConeSprite;

    #endregion

    /// <summary>
    /// Order matters here. SetCurrentPlayer must resolve the player before
    /// SetBottomConeSpritAtStartup switches on currentPlayer. GameController.instance must already
    /// exist, because ResetAllBooleans writes to it.
    /// </summary>
    public void Awake()
    {
        instance = this;

        // Arms the one-time first-goal step in AddScore for this run.
        gameplaystarted = true;

        ResetAllBooleans();
        SetCurrentPlayer();
        AnimateObjects();
        SetBottomConeSpritAtStartup();
    }


    /// <summary>
    /// Clones one top cone and one bottom cone from the hurdles prefabs. Each call appends to the
    /// cone lists and to TopConeColliders and BottomConeColliders rather than replacing their
    /// contents.
    /// </summary>
    private void GenerateCones()
    {
        GenerateTopCone();
        GenerateBottomCone();
    }

    /// <summary>
    /// Clears four shared flags on GameController.instance: rainbow visible, rainbow collided, goal
    /// scored and paused. Each run therefore starts with no rainbow shown, nothing collided and
    /// play not paused.
    /// </summary>
    void ResetAllBooleans()
    {
        GameController.instance.isRainbowVisile = false;
        GameController.instance.rainbowCollided = false;
        GameController.instance.goalScore = false;
        GameController.instance.gamePaused = false;
    }

    /// <summary>
    /// Tweens four animateObjects to local positions over half a second with linear easing. Entries
    /// 0 and 4 go to (-0.16, -3.36) and entries 1 and 5 go to (-0.16, 5.37). Because islocal is
    /// true, the targets are relative to each object's parent, and z is left as it is.
    /// </summary>
    void AnimateObjects()
    {
        iTween.MoveTo(animateObjects[0], iTween.Hash("x", -0.16f, "y", -3.36f, "time", .5f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(animateObjects[1], iTween.Hash("x", -0.16f, "y", 5.37f, "time", .5f, "islocal", true, "easeType", iTween.EaseType.linear));

        iTween.MoveTo(animateObjects[4], iTween.Hash("x", -0.16f, "y", -3.36f, "time", .5f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(animateObjects[5], iTween.Hash("x", -0.16f, "y", 5.37f, "time", .5f, "islocal", true, "easeType", iTween.EaseType.linear));
    }

    /// <summary>
    /// Unity calls Start after every Awake in the scene, so instance, currentPlayer and the startup
    /// cone sprite are already set when this runs.
    /// </summary>
    void Start()
    {
        MoveBackgrounds();

        // Zeroes the rainbow goal counter so that randRainbow, drawn next, is counted from the
        // start of this run.
        GameController.instance.rainbowAppearence = 0;
        randRainbow = UnityEngine.Random.Range(4, 7);

        // Brings the on and off sound buttons in line with GameController.isMute before any input
        // arrives.
        toggleSoundBtn();
        // Pauses the AudioSource on the object named SoundManager. GameObject.Find returns null
        // when no active object has that name, and the chained GetComponent call would then throw.
        GameObject.Find("SoundManager").GetComponent<AudioSource>().Pause();

    }

    /// <summary>
    /// Reads the selection saved under "selectedPlayer" and stores it in the static currentPlayer.
    /// It then activates only the matching entry of players and hides the other two. For example, a
    /// stored 2 gives Players.player2, so players[1] is shown and players[0] and players[2] are
    /// hidden.
    /// </summary>
    void SetCurrentPlayer()
    {
        // PlayerPrefs.GetInt returns 0 when the key was never saved. Since 0 matches no case
        // below, all three player objects keep their scene state.
        int selectedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        GameManager.currentPlayer = (Players)selectedPlayer;

        switch (GameManager.currentPlayer)
        {
            case Players.player1:
                players[1].SetActive(false);
                players[2].SetActive(false);
                players[0].SetActive(true);
                break;

            case Players.player2:
                players[0].SetActive(false);
                players[2].SetActive(false);
                players[1].SetActive(true);
                break;

            case Players.player3:
                players[0].SetActive(false);
                players[1].SetActive(false);
                players[2].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Refreshes currentPlayer from PlayerPrefs without activating or hiding any player object.
    /// </summary>
    void SetCurrentPlayerSprite()
    {
        int selectedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        GameManager.currentPlayer = (Players)selectedPlayer;
    }



    //touch handling
    void Update()
    {
        // GetMouseButton(0) is true on every frame the button is held, and by Unity's default
        // touch simulation also while a finger is down. The ready test turns this into a single
        // start trigger.
        if (Input.GetMouseButton(0) && ready == true)
        {
            // Starts the looping spin at the speed kept on GameController.instance, then lets the
            // selected player fall under gravity.
            RotateCakes(GameController.instance.cakeRotatingSpeed);
            SetCurrentPlayerRigidbody(true);

            // Cleared right away so that holding the press on later frames does not restart the
            // spin or replay the sound.
            ready = false;

            // Music begins only on this first press. Start has already paused the SoundManager
            // source.
            GamePlaySoundManager.instance.playGameSound();
        }
    }

    #region Generate Cones
    /// <summary>
    /// Clones hurdles[0] as a child of cakeTop at local (37.6, 30, 0), turned -45 degrees on z and
    /// scaled to 0.71. It names the clone topCone, records its three child colliders and appends it
    /// to topConesList.
    /// </summary>
    private void GenerateTopCone()
    {
        GameObject temp_cone = Instantiate(hurdles[0]);
        // Setting transform.parent keeps the current world pose. The local position, rotation and
        // scale are therefore set afterwards, which places the cone on the cake so it turns with
        // cakeTop.
        temp_cone.transform.parent = cakeTop.transform;
        temp_cone.transform.localPosition = new Vector3(37.6f, 30, 0);
        temp_cone.transform.localRotation = Quaternion.Euler(0, 0, -45);
        temp_cone.transform.localScale = new Vector3(0.71f, 0.71f, 1);
        temp_cone.transform.name = "topCone";
        SetTopConeColliders(temp_cone);
        topConesList.Add(temp_cone);
    }

    /// <summary>
    /// Appends the first three children of the cone to TopConeColliders in child order. Children 0,
    /// 1 and 2 then line up with the entries the sprite table enables or disables. A cone with
    /// fewer than three children throws on GetChild.
    /// </summary>
    private void SetTopConeColliders(GameObject topCone)
    {
        for (int i = 0; i < 3; i++)
        {
            TopConeColliders.Add(topCone.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Clones hurdles[1] under cakeBottom at local (48, 0, 0), turned -90 degrees on z and scaled
    /// to 0.71. It names the clone bottomCone, records its colliders and appends it to
    /// bottomConesList.
    /// </summary>
    void GenerateBottomCone()
    {
        GameObject temp_cone = Instantiate(hurdles[1]);
        temp_cone.transform.parent = cakeBottom.transform;
        temp_cone.transform.localPosition = new Vector3(48, 0, 0);
        temp_cone.transform.localRotation = Quaternion.Euler(0, 0, -90);
        temp_cone.transform.localScale = new Vector3(0.71f, 0.71f, 1);
        temp_cone.transform.name = "bottomCone";
        SetBottomConeColliders(temp_cone);
        bottomConesList.Add(temp_cone);
    }

    /// <summary>
    /// Appends the first three children of the bottom cone to BottomConeColliders in child order,
    /// for SetBottomConeCurrentSprite1 to toggle.
    /// </summary>
    private void SetBottomConeColliders(GameObject bottomCone)
    {
        for (int i = 0; i < 3; i++)
        {
            BottomConeColliders.Add(bottomCone.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Sets only the sprite of the first bottom cone, chosen by player: player1 gets
    /// coneSprites[0], player2 coneSprites[2] and player3 coneSprites[1]. The cone's tag, its
    /// colliders and currentConeSprite are not changed here. An empty bottomConesList or an
    /// unmatched player leaves the cone as it was.
    /// </summary>
    void SetBottomConeSpritAtStartup()
    {
        if (bottomConesList.Count > 0)
        {
            switch (currentPlayer)
            {
                case Players.player1:
                    bottomConesList[0].GetComponent<SpriteRenderer>().sprite = coneSprites[0];
                    break;

                case Players.player2:
                    bottomConesList[0].GetComponent<SpriteRenderer>().sprite = coneSprites[2];
                    break;

                case Players.player3:
                    bottomConesList[0].GetComponent<SpriteRenderer>().sprite = coneSprites[1];
                    break;
            }
        }
    }
    #endregion

    /// <summary>
    /// Starts looping iTween rotations on z: cakeTop by -360 degrees and cakeBottom by +360, so the
    /// two turn in opposite directions with linear easing. The speed key sets a rate instead of a
    /// duration, so a larger cakeRotatingSpeed gives a faster turn. With loopType loop, the turn
    /// repeats until iTween.Stop is called on the object.
    /// </summary>
    void RotateCakes(float speed)
    {
        iTween.RotateBy(cakeTop, iTween.Hash("z", -360, "speed", speed, "loopType", iTween.LoopType.loop, "easeType", iTween.EaseType.linear));
        iTween.RotateBy(cakeBottom, iTween.Hash("z", 360, "speed", speed, "loopType", iTween.LoopType.loop, "easeType", iTween.EaseType.linear));
    }

    /// <summary>
    /// Sets useGravity on the Rigidbody of the selected player's object only. An unmatched
    /// currentPlayer changes nothing, apart from the log line.
    /// </summary>
    void SetCurrentPlayerRigidbody(bool value)
    {
        Debug.Log("PX: selected player gameplay " + currentPlayer);
        switch (currentPlayer)
        {
            case Players.player1:
                players[0].GetComponent<Rigidbody>().useGravity = value;
                break;

            case Players.player2:
                players[1].GetComponent<Rigidbody>().useGravity = value;
                break;

            case Players.player3:
                players[2].GetComponent<Rigidbody>().useGravity = value;
                break;
        }
    }

    public void GameOver()
    {
        // Pauses the gameplay sound before the end check, so every call silences it, including
        // repeated ones.
        GamePlaySoundManager.instance.pauseGameSound();

        // A second call within the same run returns here, so the death clip, the tween stop and
        // the delayed scene load each happen once.
        if (end)
            return;

        end = true;
        // PlayClipAtPoint plays the clip from a temporary audio object at the world origin. This
        // lets the sound run without an AudioSource on this object.
        AudioSource.PlayClipAtPoint(death, Vector3.zero);
        // Stopping the cake tweens freezes both cakes at their current angle during the one-second
        // delay.
        iTween.Stop(cakeTop);
        iTween.Stop(cakeBottom);
        isCounting = false;
        // Invoke counts scaled time, so the GameOver scene loads one second later only while
        // Time.timeScale is above 0. Invoke finds the method by its string name, so renaming
        // LoadNextScene breaks this call without a compile error.
        Invoke("LoadNextScene", 1f);

    }

    /// <summary>
    /// Compares revive_Score with the stored HighScore, which reads as 0 if it was never saved.
    /// Only a strictly higher score is written, flushed with PlayerPrefs.Save and reported. For
    /// example, with a stored 12 and a run score of 15, 15 is saved and sent, while a run score of
    /// 12 sends nothing.
    /// </summary>
    public void SetBestScore()
    {
        int highScore = PlayerPrefs.GetInt("HighScore");
        if (GameController.instance.revive_Score > highScore)
        {
            PlayerPrefs.SetInt("HighScore", GameController.instance.revive_Score);
            PlayerPrefs.Save();
            // Read back after saving and widened to long, the type that the leaderboard call
            // takes.
            long score = PlayerPrefs.GetInt("HighScore");

            OnAddScoreToLeaderBorad(score);
        }
    }

    /// <summary>
    /// Sends score to the leaderboard whose ID is in leaderboardAndroid, but only while
    /// Social.localUser is authenticated. Otherwise nothing is sent and nothing is queued for
    /// later.
    /// </summary>
    public void OnAddScoreToLeaderBorad(long score)
    {
        string leaderboardID = leaderboardAndroid;

        if (Social.localUser.authenticated)
        {

            // Social.ReportScore completes asynchronously. The callback only logs the outcome, so
            // a failed report is neither retried nor stored.
            Social.ReportScore(score, leaderboardID, success =>
            {
                if (success)
                {
                    Debug.Log("Update Score Success");
                }
                else
                {
                    Debug.Log("Update Score Fail");
                }
            });
        }
    }

    /// <summary>
    /// Handles one passed goal. It raises the score and the speed-up and rainbow counters, runs the
    /// rainbow and speed checks, shows the new score and plays the goal clip. On the first goal of
    /// a run it also switches on two cones.
    /// </summary>
    public void AddScore(string goalColliderParentName)
    {
        // A goal that arrives after GameOver is ignored, so the final score stays the one shown at
        // death.
        if (end)
            return;

        // The three counters move together. revive_Score is the shown score,
        // checkCakeRotatingSpeed counts toward the next speed step, and rainbowAppearence counts
        // toward randRainbow.
        GameController.instance.revive_Score += 1;
        GameController.instance.checkCakeRotatingSpeed += 1;
        GameController.instance.rainbowAppearence += 1;

        // The checks run after the increments. With randRainbow at 5, the rainbow is flagged on
        // the fifth goal since the counter was last zeroed, and with a count of ten since the last
        // step the spin is restarted.
        CheckRainbowIceCreamAppearence();
        IncreaseCakeRotatingSpeed();

        score_Text.text = GameController.instance.revive_Score.ToString();
        AudioSource.PlayClipAtPoint(goal, Vector3.zero);

        // On the first goal of the run, bottom cone 3 and top cone 0 are switched on. Clearing
        // gameplaystarted keeps this from repeating. bottomConesList must hold four entries by
        // then.
        if (gameplaystarted == true)
        {
            bottomConesList[3].SetActive(true);
            topConesList[0].SetActive(true);
            gameplaystarted = false;
        }
    }

    /// <summary>
    /// Scores a rainbow pickup: it adds one to revive_Score, refreshes the label and plays the goal
    /// clip. checkCakeRotatingSpeed and rainbowAppearence are left as they are, so a pickup never
    /// moves the speed-up count or the count toward the next rainbow. This method does not check
    /// end.
    /// </summary>
    public void addRainbowScore()
    {
        GameController.instance.revive_Score += 1;
        // Takes effect only if checkCakeRotatingSpeed is already at ten or more, because this
        // method does not raise that counter itself.
        IncreaseCakeRotatingSpeed();
        score_Text.text = GameController.instance.revive_Score.ToString();
        AudioSource.PlayClipAtPoint(goal, Vector3.zero);
    }

    /// <summary>
    /// Fires once at least ten goals have been counted since the last step. If cakeRotatingSpeed is
    /// above 30, it grows by CakeRotatingSpeedIncrease; at 30 or below it stays the same. In both
    /// cases the spin is restarted and the counter returns to 0. For example, speed 40 with an
    /// increase of 5 becomes 45 on the tenth goal.
    /// </summary>
    void IncreaseCakeRotatingSpeed()
    {
        if (GameController.instance.checkCakeRotatingSpeed >= 10)
        {
            if (GameController.instance.cakeRotatingSpeed <= 30)
            {
            }
            else
            {
                GameController.instance.cakeRotatingSpeed = GameController.instance.cakeRotatingSpeed + (CakeRotatingSpeedIncrease);
            }
            // Calls RotateCakes again so the looping rotations run at the current
            // cakeRotatingSpeed.
            RotateCakes(GameController.instance.cakeRotatingSpeed);
            // This is the only place in the class that resets the counter. Without it, every later
            // goal would apply the step again.
            GameController.instance.checkCakeRotatingSpeed = 0;
        }
    }

    /// <summary>
    /// Public entry point for the rainbow check. AddScore calls it after each goal.
    /// </summary>
    public void CheckRainbowIceCreamAppearence()
    {
        RainbowIceCreamAppearence();
    }

    /// <summary>
    /// Flags a rainbow once the goal counter equals randRainbow. The counter returns to 0, a new
    /// target from 4 to 6 is drawn, isRainbowVisile is set and rainbowCollided is cleared, so a
    /// fresh rainbow can be picked up. For example, with randRainbow at 6, the sixth goal raises
    /// the flag and a new target such as 4 takes over.
    /// </summary>
    void RainbowIceCreamAppearence()
    {
        // Equality is enough here because AddScore adds one at a time and checks after each add.
        // If the counter ever passed the target, it would never match until something reset it to
        // 0, as RainbowCollider does.
        if (GameController.instance.rainbowAppearence == randRainbow)
        {
            GameController.instance.rainbowAppearence = 0;
            randRainbow = UnityEngine.Random.Range(4, 7);
            GameController.instance.isRainbowVisile = true;
            GameController.instance.rainbowCollided = false;
        }
    }

    /// <summary>
    /// Each SetActiveTopRainbowN hides top cone N-1 and shows top rainbow N-1 in its place. The
    /// four methods differ only in the index.
    /// </summary>
    public void SetActiveTopRainbow1()
    {
        topConesList[0].SetActive(false);
        topRainbowList[0].SetActive(true);
    }

    public void SetActiveTopRainbow2()
    {
        topConesList[1].SetActive(false);
        topRainbowList[1].SetActive(true);
    }

    public void SetActiveTopRainbow3()
    {
        topConesList[2].SetActive(false);
        topRainbowList[2].SetActive(true);
    }

    public void SetActiveTopRainbow4()
    {
        topConesList[3].SetActive(false);
        topRainbowList[3].SetActive(true);
    }

    /// <summary>
    /// Each SetActiveBottomRainbowN hides bottom cone N-1 and shows bottom rainbow N-1.
    /// SetActiveCones undoes all four together.
    /// </summary>
    public void SetActiveBottomRainbow1()
    {
        bottomConesList[0].SetActive(false);
        bottomRainbowList[0].SetActive(true);
    }

    public void SetActiveBottomRainbow2()
    {
        bottomConesList[1].SetActive(false);
        bottomRainbowList[1].SetActive(true);
    }

    public void SetActiveBottomRainbow3()
    {
        bottomConesList[2].SetActive(false);
        bottomRainbowList[2].SetActive(true);
    }

    public void SetActiveBottomRainbow4()
    {
        bottomConesList[3].SetActive(false);
        bottomRainbowList[3].SetActive(true);
    }

    public void DeActiveRainbows()
    {
    }

    //Reactivated all the cones after rainbow is passed
    public void SetActiveCones()
    {
        // Shows every cone again and hides the rainbow at the same index. The loops run to each
        // cone list's count, so each rainbow list must be at least that long or the inner access
        // throws.
        for (int i = 0; i < topConesList.Count; i++)
        {
            topConesList[i].SetActive(true);
            topRainbowList[i].SetActive(false);
        }

        for (int i = 0; i < bottomConesList.Count; i++)
        {
            bottomConesList[i].SetActive(true);
            bottomRainbowList[i].SetActive(false);
        }
    }

    void ResetConePositions()
    {
    }

    #region cone sprite setting
    /// <summary>
    /// Each SetTopConeSpriteRandomlyN draws an integer from 0 to 5, because the bound 6 is
    /// excluded, and passes it to SetTopConeCurrentSpriteN. All six sprites are therefore equally
    /// likely for top cone N-1. RainbowCollider calls these after a rainbow pickup.
    /// </summary>
    public void SetTopConeSpriteRandomly1()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetTopConeCurrentSprite1(r);
    }
    public void SetTopConeSpriteRandomly2()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetTopConeCurrentSprite2(r);
    }
    public void SetTopConeSpriteRandomly3()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetTopConeCurrentSprite3(r);
    }
    public void SetTopConeSpriteRandomly4()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetTopConeCurrentSprite4(r);
    }

    /// <summary>
    /// Re-applies one cone's collider pattern from the tag that a sprite setter wrote on it. index
    /// runs from 1 to 8: 1 to 4 select bottom cones and 5 to 8 select top cones. The method reaches
    /// the colliders through the cone's first three children, not through the collider lists. A tag
    /// other than sprite0 to sprite5, or an unmatched player, changes nothing.
    /// </summary>
    public void changeColliderAfterRainbow(int index)
    {
        // Maps top indices to list positions: 5 becomes 2, 6 becomes 3, 7 becomes 4, and 8 wraps
        // to 1; the lookups below then subtract one. For example, index 6 gives 6 - 4 + 1 = 3, so
        // topConesList[2] is updated, while index 8 updates topConesList[0].
        if (index > 4)
        {
            if (index == 8)
            {
                index = 1;
            }
            else
            {
                index -= 4;
                index++;
            }

            // Uses the same player-by-sprite table as the sprite setters, where each sprite
            // disables exactly one child collider. Player1 disables child 1 for sprites 0 and 4,
            // child 2 for 1 and 5, and child 0 for 2 and 3. Player2 disables child 0 for 0 and 1,
            // child 1 for 2 and 5, and child 2 for 3 and 4. Player3 disables child 2 for 0 and 2,
            // child 1 for 1 and 3, and child 0 for 4 and 5.
            switch (currentPlayer)
            {
                case Players.player1:
                    switch (topConesList[index - 1].tag)
                    {
                        case "sprite0":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite1":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite2":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite3":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite4":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite5":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;
                    }
                    break;

                case Players.player2:
                    switch (topConesList[index - 1].tag)
                    {
                        case "sprite0":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite1":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite2":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite3":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite4":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite5":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (topConesList[index - 1].tag)
                    {
                        case "sprite0":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite1":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite2":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite3":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite4":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite5":
                            topConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            topConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            topConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
        else
        {
            // Indices 1 to 4 select bottomConesList[index - 1] directly, so index 3 updates
            // bottomConesList[2]. An index of 0 or below would read position -1 and throw.
            switch (currentPlayer)
            {
                case Players.player1:
                    switch (bottomConesList[index - 1].tag)
                    {
                        case "sprite0":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite1":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite2":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite3":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite4":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite5":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;
                    }
                    break;

                case Players.player2:
                    switch (bottomConesList[index - 1].tag)
                    {
                        case "sprite0":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite1":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite2":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite3":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite4":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite5":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (bottomConesList[index - 1].tag)
                    {
                        case "sprite0":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite1":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite2":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                            break;

                        case "sprite3":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite4":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;

                        case "sprite5":
                            bottomConesList[index - 1].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                            bottomConesList[index - 1].transform.GetChild(1).GetComponent<BoxCollider>().enabled = true;
                            bottomConesList[index - 1].transform.GetChild(2).GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Re-skins top cone 0. It sets coneSprites[n], records n in currentConeSprite and tags the
    /// cone "spriteN". It then enables two of the three TopConeColliders and disables one,
    /// following the table described in changeColliderAfterRainbow. For example, n = 3 with player2
    /// shows coneSprites[3], tags the cone sprite3 and turns off TopConeColliders[2]. n must be 0
    /// to 5, or the coneSprites lookup fails first.
    /// </summary>
    void SetTopConeCurrentSprite1(int randomlySelectedSprite)
    {
        // Only an empty list is skipped, which keeps index 0 in range. The sibling setters use the
        // same test before reading positions 1 to 3, so they need the list to already hold four
        // cones.
        if (topConesList.Count > 0)
        {
            topConesList[0].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            // The tag is the only record on the cone itself of which pattern it carries, and
            // changeColliderAfterRainbow reads it back.
            topConesList[0].tag = currentConeSprite.ToString();

            // The collider choice depends on both the selected player and the sprite, so the same
            // sprite disables a different child collider for different players.
            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;
                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps as SetTopConeCurrentSprite1, applied to top cone 1 with TopConeColliders2 as the
    /// collider triple and the same player-by-sprite table.
    /// </summary>
    void SetTopConeCurrentSprite2(int randomlySelectedSprite)
    {
        if (topConesList.Count > 0)
        {
            topConesList[1].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            topConesList[1].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;

                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps applied to top cone 2, using TopConeColliders3 and the same table. It overwrites
    /// currentConeSprite like every other setter.
    /// </summary>
    void SetTopConeCurrentSprite3(int randomlySelectedSprite)
    {
        if (topConesList.Count > 0)
        {
            topConesList[2].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            topConesList[2].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;
                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps applied to top cone 3, using TopConeColliders4. topConesList must hold four
    /// entries, even though the guard only rules out an empty list.
    /// </summary>
    void SetTopConeCurrentSprite4(int randomlySelectedSprite)
    {
        if (topConesList.Count > 0)
        {
            topConesList[3].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            topConesList[3].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            TopConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            TopConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            TopConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Each SetBottomConeSpriteRandomlyN draws 0 to 5 and passes it to SetBottomConeCurrentSpriteN
    /// for bottom cone N-1. These are the bottom counterparts that RainbowCollider calls.
    /// </summary>
    public void SetBottomConeSpriteRandomly1()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetBottomConeCurrentSprite1(r);
    }
    public void SetBottomConeSpriteRandomly2()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetBottomConeCurrentSprite2(r);
    }
    public void SetBottomConeSpriteRandomly3()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetBottomConeCurrentSprite3(r);
    }
    public void SetBottomConeSpriteRandomly4()
    {
        int r = UnityEngine.Random.Range(0, 6);
        SetBottomConeCurrentSprite4(r);
    }

    /// <summary>
    /// Same steps applied to bottom cone 0, using BottomConeColliders, which GenerateBottomCone
    /// fills. This replaces the startup sprite from SetBottomConeSpritAtStartup and also sets the
    /// tag and colliders that the startup step left alone.
    /// </summary>
    void SetBottomConeCurrentSprite1(int randomlySelectedSprite)
    {
        if (bottomConesList.Count > 0)
        {
            bottomConesList[0].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            bottomConesList[0].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps applied to bottom cone 1, using BottomConeColliders2 and the same
    /// player-by-sprite table.
    /// </summary>
    void SetBottomConeCurrentSprite2(int randomlySelectedSprite)
    {
        if (bottomConesList.Count > 0)
        {
            bottomConesList[1].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            bottomConesList[1].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;

                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders2[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders2[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders2[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps applied to bottom cone 2, using BottomConeColliders3 and the same table.
    /// </summary>
    void SetBottomConeCurrentSprite3(int randomlySelectedSprite)
    {
        if (bottomConesList.Count > 0)
        {
            bottomConesList[2].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            bottomConesList[2].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders3[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders3[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders3[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same steps applied to bottom cone 3, using BottomConeColliders4. bottomConesList needs four
    /// entries here as well.
    /// </summary>
    void SetBottomConeCurrentSprite4(int randomlySelectedSprite)
    {
        if (bottomConesList.Count > 0)
        {
            bottomConesList[3].GetComponent<SpriteRenderer>().sprite = coneSprites[randomlySelectedSprite];
            currentConeSprite = (ConeSprites_TotalCombinations)randomlySelectedSprite;
            bottomConesList[3].tag = currentConeSprite.ToString();

            switch (currentPlayer)
            {
                case Players.player1:
                    switch (currentConeSprite)
                    {
                        //player 0 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;
                    }
                    break;

                case Players.player2:
                    switch (currentConeSprite)
                    {
                        //player 2 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 2 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 0 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;

                case Players.player3:
                    switch (currentConeSprite)
                    {
                        //player 3 has color combination of blue red green
                        case ConeSprites_TotalCombinations.sprite0:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of blue green red
                        case ConeSprites_TotalCombinations.sprite1:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of red blue green
                        case ConeSprites_TotalCombinations.sprite2:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = false;
                            break;

                        //player 3 has color combination of red green blue
                        case ConeSprites_TotalCombinations.sprite3:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green red blue
                        case ConeSprites_TotalCombinations.sprite4:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;

                        //player 3 has color combination of green blue red
                        case ConeSprites_TotalCombinations.sprite5:
                            BottomConeColliders4[0].GetComponent<BoxCollider>().enabled = false;
                            BottomConeColliders4[1].GetComponent<BoxCollider>().enabled = true;
                            BottomConeColliders4[2].GetComponent<BoxCollider>().enabled = true;
                            break;
                    }
                    break;
            }
        }
    }
    #endregion cone sprite setting

    /// <summary>
    /// Loads the GameOver scene by name, so that scene must be listed in the build settings.
    /// GameOver calls this through Invoke after a one-second delay.
    /// </summary>
    void LoadNextScene()
    {
        SceneManager.LoadScene("GameOver");
    }


    /// <summary>
    /// Calls GameController.unMuteSounds, then redraws the sound buttons from
    /// GameController.isMute.
    /// </summary>
    public void OnMuteBtnClicked()
    {
        GameController.unMuteSounds();
        toggleSoundBtn();

    }
    /// <summary>
    /// Calls GameController.muteSounds, then redraws the buttons so they match the new isMute
    /// value.
    /// </summary>
    public void OnUnMuteBtnClicked()
    {
        GameController.muteSounds();
        toggleSoundBtn();
    }

    /// <summary>
    /// Shows SoundButtonOn while isMute is false and SoundButtonOff while it is true, and always
    /// hides the other one.
    /// </summary>
    void toggleSoundBtn()
    {
        if (GameController.isMute == false)
        {
            SoundButtonOn.SetActive(true);
            SoundButtonOff.SetActive(false);
        }
        else
        {
            SoundButtonOff.SetActive(true);
            SoundButtonOn.SetActive(false);
        }
    }
    /// <summary>
    /// Stops the spin and physics time. Resume restarts the spin with RotateCakes, so the
    /// cakes restart from their current angle.
    /// </summary>
    public void OnPauseButtonClicked()
    {
        pauseGUI.SetActive(true);

        GameController.instance.gamePaused = true;
        iTween.Stop(cakeTop);
        iTween.Stop(cakeBottom);

        // Both labels are filled at the moment of pausing. The best shown is the stored HighScore,
        // so a run already above it still shows the older best here until SetBestScore saves it.
        pause_Score.text = GameController.instance.revive_Score.ToString();
        int pause_Best_Score = PlayerPrefs.GetInt("HighScore");
        pause_HighScore.text = pause_Best_Score.ToString();
        // With timeScale at 0, physics steps and pending Invoke calls stop, but Update still runs
        // every frame.
        Time.timeScale = 0;
        toggleMusic(true);
    }

    /// <summary>
    /// Routes pause and resume to GamePlaySoundManager: true pauses the gameplay sound and false
    /// plays it.
    /// </summary>
    void toggleMusic(bool isGamePlayPaused)
    {
        if (isGamePlayPaused)
        {
            GamePlaySoundManager.instance.pauseGameSound();
        }
        else
        {
            GamePlaySoundManager.instance.playGameSound();
        }
    }

    /// <summary>
    /// Resumes from the pause panel. It hides the panel, turns the player's gravity back on, clears
    /// gamePaused, restarts the spin at the current speed, restores timeScale to 1 and resumes
    /// music. It does not check ready, so resuming before the first press also starts the spin and
    /// gravity.
    /// </summary>
    public void OnRestartButtonClicked()
    {

        pauseGUI.SetActive(false);
        // Gravity is switched on unconditionally, as on the first press in Update.
        SetCurrentPlayerRigidbody(true);
        GameController.instance.gamePaused = false;
        RotateCakes(GameController.instance.cakeRotatingSpeed);
        Time.timeScale = 1;

        toggleMusic(false);
    }

    /// <summary>
    /// Clears the run score on GameController.instance and restores timeScale before leaving.
    /// Otherwise a 0 left by the pause panel would carry into MainMenu.
    /// </summary>
    public void OnHomeButtonClicked()
    {
        GameController.instance.revive_Score = 0;
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
        // LoadScene by name completes on the next frame, so this call after it still runs in the
        // current frame.
        GamePlaySoundManager.instance.stopGameSound();
    }

    /// <summary>
    /// Reloading GamePlay runs Awake again, which resets the counters shown here. Time scale is
    /// restored, because the pause panel's 0 would otherwise freeze the new run.
    /// </summary>
    public void OnReplayButtonClicked()
    {
        GameController.instance.revive_Score = 0;
        Time.timeScale = 1;
        // Sound is stopped before the reload. In the new run, the first press in Update calls
        // playGameSound again.
        GamePlaySoundManager.instance.stopGameSound();
        SceneManager.LoadScene("GamePlay");
    }

    /// <summary>
    /// Slides the three backgrounds toward world x = -5 over 0.7, 1 and 1.2 seconds. With loopType
    /// loop, each jumps back to its start and repeats, and the different durations give each
    /// background its own speed. No islocal key is passed, so the targets are world positions.
    /// </summary>
    void MoveBackgrounds()
    {
        iTween.MoveTo(backgrounds[0],
            iTween.Hash("x", -5.0f,
            "time", 0.7f,
            "easeType", iTween.EaseType.linear,
              "loopType", iTween.LoopType.loop));


        iTween.MoveTo(backgrounds[1],
            iTween.Hash("x", -5.0f,
            "time", 1f,
            "easeType", iTween.EaseType.linear,
              "loopType", iTween.LoopType.loop));

        iTween.MoveTo(backgrounds[2],
           iTween.Hash("x", -5.0f,
           "time", 1.2f,
           "easeType", iTween.EaseType.linear,
             "loopType", iTween.LoopType.loop));
    }
}
