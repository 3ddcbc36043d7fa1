/*
 * Runs the game-over screen: it shows the run's score and the stored high score, asks AdsManager
 * for an interstitial, loops the backgrounds, then either waits on the scoop panel or jumps to the
 * end screen. Gold is credited through GetRewardeGold, which adds revive_Score to the stored
 * rewardedGold two seconds later. A revive costs 100 gold or one rewarded video. Both paths set
 * isGameReset to 0 and reviveGamePlay before reloading GamePlay, while Replay and Home clear
 * revive_Score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GooglePlayGames;

public class GameOver : MonoBehaviour
{
    public static GameOver instance = null;
    public Text gameOver_Score;
    public Text gameOver_HighScore;
    public Text rewardedGoldText;
    public GameObject scoopGUI;
    public GameObject endScreenGUI;
    public GameObject GameOverUI_Gold;
    public GameObject colliders;
    public GameObject ReviveObj;
    public GameObject NotReviveObj;
    public GameObject RewardedObj;
    public GameObject NotRewardedObj;

    private RewardBasedVideoAd rewardBasedVideo;
    public GameObject[] backgrounds;
    public string leaderboardiOS;
    public string leaderboardAndroid;

    public bool onClick;

    public bool isScopeMoved;

    void Awake()
    {
        // Each loaded game-over screen overwrites the static reference, which the ad reward
        // handlers use to reach the current screen.
        instance = this;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
    }

    // Use this for initialization
    void Start()
    {
        gameOver_Score.text = GameController.instance.revive_Score.ToString();

        int highScore = PlayerPrefs.GetInt("HighScore");
        gameOver_HighScore.text = highScore.ToString();
        onClick = true;

        MoveBackgrounds();
        // AdsManager counts these calls and shows an ad only on every third one.
        AdsManager._instance.Show_InterstitialAd();

        int tempGold = PlayerPrefs.GetInt("rewardedGold");
       
        rewardedGoldText.text = tempGold.ToString();
       
        // isGameReset is 1 after Replay or the menu Play button. Any other value, including 0
        // after a revive, skips the scoop panel and its colliders, opens the end screen and credits
        // gold right away.
        if (PlayerPrefs.GetInt ("isGameReset") != 1) {
            endScreenGUI.GetComponent<RectTransform> ().localPosition = Vector3.zero;
            scoopGUI.SetActive (false);
            colliders.SetActive (false);
            GetRewardeGold ();
        }

        isScopeMoved = false;
    }

    public void GetRewardeGold()
    {
        int tempGold = PlayerPrefs.GetInt("rewardedGold");
        rewardedGoldText.text = tempGold.ToString();

        GameManager.instance.SetBestScore();
        // Crediting is deferred two seconds through Invoke, so the gold text first shows the old
        // total.
        Invoke("ShowRewardGoldText", 2f);
       
    }

    void ShowRewardGoldText()
    {
        // Worked example: a revive_Score of 40 and stored gold of 120 give 160, which is written
        // back and then shown.
        int j = GameController.instance.revive_Score + PlayerPrefs.GetInt("rewardedGold");
        PlayerPrefs.SetInt("rewardedGold", j);

        int tempGold = PlayerPrefs.GetInt("rewardedGold");
        rewardedGoldText.text = tempGold.ToString();

        int highScore = PlayerPrefs.GetInt ("HighScore");
        gameOver_HighScore.text = highScore.ToString ();
    }

    public void RewardedVideoCompleted()
    {
        // Writing 0 makes the next game-over screen skip the scoop panel and credit gold at once.
        PlayerPrefs.SetInt ("isGameReset", 0);
        GameController.instance.reviveGamePlay = true;
        instance.LoadGamePlay();
    }

    public void LoadGamePlay()
    {
        Invoke("NextScene", 0.2f);
    }

    void NextScene()
    {
        SceneManager.LoadScene("GamePlay");
    }

    public void MoveOutScoopUI()
    {
        GetRewardeGold();
        // The scoop panel slides to local x -1500 after 0.3 s. The end screen, delayed 0.8 s,
        // slides to x 0, so the two slides overlap briefly.
        iTween.MoveTo(scoopGUI, iTween.Hash("x", -1500f, "time", 1f, "delay", 0.3f, "islocal", true,  "easeType", iTween.EaseType.easeInOutBack));
        MoveInEndScreenGUI();
    }

    public void MoveInEndScreenGUI()
    {
        colliders.SetActive(false);
        iTween.MoveTo(endScreenGUI, iTween.Hash("x", 0f, "time", 1f, "delay", 0.8f, "islocal", true,  "easeType", iTween.EaseType.easeInOutBack));
    }

    public void OnReviveButtonClicked()
    {
        // Exactly 100 gold is enough. With 99, the not-enough panel shows for two seconds until
        // SetReviveTextAgain restores it.
        if (PlayerPrefs.GetInt("rewardedGold") >= 100)
        {
			 PlayerPrefs.SetInt ("isGameReset", 0);
            GameController.instance.MinusGoldRewarded(100);
            GameController.instance.reviveGamePlay = true;
            SceneManager.LoadScene("GamePlay");
        }
        else
        {
            ReviveObj.SetActive(false);
            NotReviveObj.SetActive(true);

            Invoke("SetReviveTextAgain", 2f);
        }
    }

    void SetReviveTextAgain()
    {
        ReviveObj.SetActive(true);
        NotReviveObj.SetActive(false);

    }

    public void OnRewardedVideoButtonClicked()
    {
		// Chartboost is tried first, and isRewardedVideoAvailable also starts caching when it
		// returns false. If AdMob has nothing loaded either, the unavailable panel shows for two
		// seconds and a new AdMob video is requested.
		if (CharboostAdController.instance.isRewardedVideoAvailable())
		{
			CharboostAdController.instance.ShowRewardedVideoAds ();
		}
		else if (rewardBasedVideo.IsLoaded())
		{
        		AdsManager._instance.ShowRewardedVideo();
    		}
		else
		{
			RewardedObj.SetActive(false);
       		NotRewardedObj.SetActive(true);

       		Invoke("SetRewardedTextAgain", 2f);
        	AdsManager._instance.RequestRewardBasedVideo();

		}
    }

    void SetRewardedTextAgain()
    {
        RewardedObj.SetActive(true);
        NotRewardedObj.SetActive(false);
    }

    public void OnHomeButtonClicked()
    {
        GameController.instance.revive_Score = 0;

        //Sound effect on Home button
        GamePlaySoundManager.instance.stopGameSound();

        SceneManager.LoadScene("MainMenu");
    }

    public void OnReplayButtonClicked()
    {
        GameController.instance.revive_Score = 0;
        GamePlaySoundManager.instance.stopGameSound();
        SceneManager.LoadScene("GamePlay");
		Debug.Log("RK: reset");
		// LoadScene completes on the next frame, so this flag is stored before any later scene
		// reads it. The value 1 makes the next game-over screen show the scoop panel.
		PlayerPrefs.SetInt ("isGameReset", 1);
    }

    public void OnLeaderboardButtonClicked()
    {
    		OnShowLeaderBoard();
    }
    public void OnShowLeaderBoard()
    {
		// The cast requires Social.Active to be the Play Games platform. The Android leaderboard
		// id field is what gets passed.
		string id = leaderboardAndroid;
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(id);
    }

    public void OnCollidersClick()
    {

        // The flag makes repeated collider clicks credit gold and start the slide only once per
        // screen.
        if(!isScopeMoved)
        {
            isScopeMoved = true;
            MoveOutScoopUI();
        }


    }

	void Update () {
	}

    void MoveBackgrounds()
    {
        // Each of the three backgrounds loops a one-second linear slide to local x -35, so the
        // array needs at least three entries.
        iTween.MoveTo(backgrounds[0], iTween.Hash("x", -35f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.MoveTo(backgrounds[1], iTween.Hash("x", -35f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.MoveTo(backgrounds[2], iTween.Hash("x", -35f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }
}
