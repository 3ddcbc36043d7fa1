// The host's part of the three Unity scenes, MainMenu, GamePlay and GameOver: builders that create
// the objects the scripts sit on and fill their inspector fields. Art is blank placeholder sprites
// and clips; ad ids and leaderboard names are placeholder strings.
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public const string Leaderboard = "leaderboard-id";

    // The digit that the rainbow's name ends in, which Bird hands to changeColliderAfterRainbow:
    // top slots 1 to 4, then bottom slots 1 to 4.
    static readonly int[] TopRainbowDigits = { 8, 5, 6, 7 };
    static readonly int[] BottomRainbowDigits = { 1, 2, 3, 4 };

    /// <summary>
    /// Engine.Load runs the builder registered under the name it is asked to load, and throws
    /// InvalidOperationException for a name that is missing here.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["GamePlay"] = GamePlay;
        Engine.Scenes["GameOver"] = GameOver;
    }

    /// <summary>
    /// ui gives the object a RectTransform. While a scene builds, Engine.Wake and WakeNew return at
    /// once, so no script wakes mid-build; Load wakes the scripts of active objects after the
    /// builder returns, in creation order.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, string tag = "Untagged", bool active = true, bool ui = false)
    {
        GameObject go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        go.transform.parent = parent;
        go.tag = tag;
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, Transform parent, bool active = true)
    {
        Text text = Make(name, parent, active: active, ui: true).AddComponent<Text>();
        text.text = "0";
        return text;
    }

    /// <summary>
    /// The clip is a fresh AudioClip that carries only a name, and that name is what the show
    /// command prints.
    /// </summary>
    static AudioSource Sound(GameObject go, string clip)
    {
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    static GameObject[] Row(string name, int count, Transform parent = null, bool ui = false)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            row[i] = Make(name + (i + 1), parent, ui: ui);
        }
        return row;
    }

    static void MainMenu()
    {
        // Kept across scenes; the copies made when the menu opens again destroy themselves. The
        // game state sits on the menu music's object, which keeps that object alive too.
        GameObject soundManager = Make("SoundManager");
        // Made first, so GameController's Awake, which sets selectedPlayer to 1 on a first start,
        // runs before any other script of this scene wakes, since Load wakes scripts in creation
        // order.
        soundManager.AddComponent<GameController>();
        Sound(soundManager, "menu music");
        AdsManager ads = Make("AdsManager").AddComponent<AdsManager>();
        ads.AdmobAppID_Android = "admob-app-id";
        ads.AdmobBanner_Android = "admob-banner-id";
        ads.AdmobInterstitial_Android = "admob-interstitial-id";
        ads.AdmobRewardedVideo_Android = "admob-rewarded-video-id";
        Make("Chartboost").AddComponent<CharboostAdController>();
        Make("FacebookManager").AddComponent<FacebookManager>();
        GameObject gameMusic = Make("GamePlaySoundManager");
        // The AudioSource that Sound returns becomes gameMusic, so the music and
        // GamePlaySoundManager share one object, which its Awake keeps across loads.
        gameMusic.AddComponent<GamePlaySoundManager>().gameMusic = Sound(gameMusic, "game music");

        Transform canvas = Make("Canvas", ui: true).transform;
        MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
        menu.bestScoreGoldText = Label("GoldText", canvas).gameObject;
        menu.player = Make("Player", canvas, ui: true);
        menu.player.AddComponent<Image>();
        // Three characters, player1 to player3, indexed by selectedPlayer - 1, so selectedPlayer 2
        // shows player2.
        menu.playerTurn = new[] { new Sprite { name = "player1" }, new Sprite { name = "player2" }, new Sprite { name = "player3" } };
        menu.animateObjects = Row("MenuPiece", 5, canvas, true);
        menu.backgrounds = Row("Background", 3);
        menu.RewardedObj = Make("RewardedObj", canvas, ui: true);
        menu.NotRewardedObj = Make("NotRewardedObj", canvas, active: false, ui: true);
        menu.leaderboardAndroid = Leaderboard;
    }

    static void GamePlay()
    {
        GameManager gm = Make("GameManager").AddComponent<GameManager>();
        gm.cakeTop = Make("CakeTop");
        gm.cakeTop.transform.localPosition = new Vector3(-0.16f, 12f, 0f);
        gm.cakeBottom = Make("CakeBottom");
        gm.cakeBottom.transform.localPosition = new Vector3(-0.16f, -10f, 0f);
        gm.CakeRotatingSpeedIncrease = 5f;
        gm.leaderboardAndroid = Leaderboard;
        gm.death = new AudioClip { name = "death" };
        gm.goal = new AudioClip { name = "goal" };
        // Six sprites, cone0 to cone5; every cone is built with cone0, and Cone gives each one the
        // tag sprite0.
        gm.coneSprites = new Sprite[6];
        for (int i = 0; i < 6; i++)
        {
            gm.coneSprites[i] = new Sprite { name = "cone" + i };
        }

        // Band lists by slot: the three bands of cone_top(slot+1) go into topBands[slot], so the
        // bands of cone_top2 land in TopConeColliders2.
        List<GameObject>[] topBands = { gm.TopConeColliders, gm.TopConeColliders2, gm.TopConeColliders3, gm.TopConeColliders4 };
        List<GameObject>[] bottomBands = { gm.BottomConeColliders, gm.BottomConeColliders2, gm.BottomConeColliders3, gm.BottomConeColliders4 };
        for (int slot = 0; slot < 4; slot++)
        {
            gm.topConesList.Add(Cone("cone_top" + (slot + 1), gm.cakeTop, topBands[slot], gm.coneSprites[0]));
            gm.bottomConesList.Add(Cone("cone_bottom" + (slot + 1), gm.cakeBottom, bottomBands[slot], gm.coneSprites[0]));
            gm.bottomConesList[slot].AddComponent<BottomConeVisible>();
            // Slot 0 gives a topRainbow with trigger rainbow8 and a bottomRainbow with trigger
            // rainbow1; slot 3 gives rainbow7 and rainbow4.
            gm.topRainbowList.Add(Rainbow("topRainbow", gm.cakeTop, slot, TopRainbowDigits[slot]));
            gm.bottomRainbowList.Add(Rainbow("bottomRainbow", gm.cakeBottom, slot, BottomRainbowDigits[slot]));
        }
        // The first goal reveals these two.
        gm.topConesList[0].SetActive(false);
        gm.bottomConesList[3].SetActive(false);

        Transform canvas = Make("Canvas", ui: true).transform;
        gm.score_Text = Label("ScoreText", canvas);
        // The panel starts inactive, so its labels are not active in the hierarchy and are left
        // out of show's text list until the panel opens.
        gm.pauseGUI = Make("PausePanel", canvas, active: false, ui: true);
        gm.pause_Score = Label("PauseScore", gm.pauseGUI.transform);
        gm.pause_HighScore = Label("PauseBest", gm.pauseGUI.transform);
        gm.SoundButtonOn = Make("SoundOn", canvas, ui: true);
        gm.SoundButtonOff = Make("SoundOff", canvas, ui: true);
        GameObject tapText = Make("TapText");
        tapText.AddComponent<tk2dTextMesh>();
        tapText.AddComponent<FadeOut>();
        // The cakes slide in with two plates; the pause button and the tap text stay put.
        gm.animateObjects = new[] { gm.cakeBottom, gm.cakeTop, Make("PauseButton", canvas, ui: true), tapText, Make("PlateBottom"), Make("PlateTop") };
        gm.backgrounds = Row("Background", 3);

        gm.players = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // All three characters share one tag and one score text; the BoxCollider lets enter
            // and exit reach them.
            GameObject player = Make("Player" + (i + 1), tag: "PlayerTag1");
            Bird bird = player.AddComponent<Bird>();
            player.AddComponent<BoxCollider>();
            player.AddComponent<Rigidbody>().useGravity = false;
            Sound(player, "flap");
            bird.imageBird = Make("Image", player.transform);
            bird.imageBird.AddComponent<tk2dSpriteAnimator>();
            bird.score_Text = gm.score_Text;
            gm.players[i] = player;
        }

        // A collider carrying ChangeConeSpriteOnCollision, reached only through enter and exit
        // against another object that has a collider.
        GameObject recolourZone = Make("RecolourZone");
        recolourZone.AddComponent<BoxCollider>();
        recolourZone.AddComponent<ChangeConeSpriteOnCollision>();
    }

    // Three bands tagged "hurdle", the middle one open, then the goal two levels below the cone.
    static GameObject Cone(string name, GameObject cake, List<GameObject> bands, Sprite sprite)
    {
        // The middle band's collider is disabled, so Contact refuses it as disabled. Names repeat
        // across cones and Find returns the first match, so a path such as cone_bottom2/gap/Goal
        // picks one particular goal.
        GameObject cone = Make(name, cake.transform, "sprite0");
        cone.AddComponent<SpriteRenderer>().sprite = sprite;
        for (int i = 0; i < 3; i++)
        {
            GameObject band = Make("band" + i, cone.transform, "hurdle");
            band.AddComponent<BoxCollider>().enabled = i != 1;
            bands.Add(band);
        }
        Make("Goal", Make("gap", cone.transform).transform, "Goal").AddComponent<BoxCollider>();
        return cone;
    }

    // Tagged "4" to "7" by slot; its child carries the trigger.
    static GameObject Rainbow(string name, GameObject cake, int slot, int digit)
    {
        // The rainbow starts inactive and is tagged with its slot plus 4, so slot 0 gives "4" and
        // slot 3 gives "7". Until the rainbow is shown, Contact reports its trigger as not active.
        GameObject rainbow = Make(name, cake.transform, (slot + 4).ToString(), false);
        GameObject trigger = Make("rainbow" + digit, rainbow.transform, "rainbow");
        trigger.AddComponent<BoxCollider>();
        trigger.AddComponent<RainbowCollider>();
        return rainbow;
    }

    static void GameOver()
    {
        GameOver gameOver = Make("GameOver").AddComponent<GameOver>();
        Transform canvas = Make("Canvas", ui: true).transform;
        gameOver.scoopGUI = Make("ScoopPanel", canvas, ui: true);
        gameOver.endScreenGUI = Make("EndScreen", canvas, ui: true);
        // The end screen starts 1500 units to the right within the canvas, and its labels and
        // buttons move with it.
        gameOver.endScreenGUI.transform.localPosition = new Vector3(1500f, 0f, 0f);
        gameOver.gameOver_Score = Label("Score", gameOver.endScreenGUI.transform);
        gameOver.gameOver_HighScore = Label("Best", gameOver.endScreenGUI.transform);
        gameOver.rewardedGoldText = Label("Gold", gameOver.endScreenGUI.transform);
        gameOver.colliders = Make("Colliders", canvas, ui: true);
        gameOver.ReviveObj = Make("ReviveObj", gameOver.endScreenGUI.transform, ui: true);
        gameOver.NotReviveObj = Make("NotReviveObj", gameOver.endScreenGUI.transform, active: false, ui: true);
        gameOver.RewardedObj = Make("RewardedObj", gameOver.endScreenGUI.transform, ui: true);
        gameOver.NotRewardedObj = Make("NotRewardedObj", gameOver.endScreenGUI.transform, active: false, ui: true);
        gameOver.backgrounds = Row("Background", 3);
        gameOver.leaderboardAndroid = Leaderboard;
    }
}
