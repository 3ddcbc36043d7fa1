/*
 * Runs the main menu. It shows the stored gold, loops three background tweens, plays or pauses the
 * SoundManager audio by the mute flag, and cycles the shown character every 0.3 s, saving it as
 * selectedPlayer. The Play button stops that cycle and slides five UI objects off screen; the last
 * tween's completion marks a fresh game and loads GamePlay asynchronously. The rewarded-video
 * button tries Chartboost, then AdMob, and otherwise shows an unavailable panel for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;

public class MainMenu : MonoBehaviour
{
    private GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
    public GameObject bestScoreGoldText;
    public GameObject[] animateObjects;
    public GameObject[] backgrounds;
    public GameObject RewardedObj;
    public GameObject NotRewardedObj;
    private int bestScore;
    
    public int playerNumber;
    public Sprite[] playerTurn;
    public GameObject player;

    public string leaderboardiOS;
    public string leaderboardAndroid;

    void Start()
    {
       int currentPlayer = PlayerPrefs.GetInt("selectedPlayer");
        Debug.Log("RK start = " + currentPlayer);
        // Requires selectedPlayer to be stored as 1 to 3, since the sprite array is indexed from
        // zero.
        player.GetComponent<Image>().sprite = playerTurn[PlayerPrefs.GetInt("selectedPlayer") - 1];
        

        GetRewardeGold();
        MoveBackgrounds();
        // This is the same AdMob singleton that AdsManager loads into; only its IsLoaded state is
        // read here.
        rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;

        if (!GameController.isMute)
        {
            GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
        }
        else
        {
            GameObject.Find("SoundManager").GetComponent<AudioSource>().Pause();
        }

        InvokeRepeating("changePlayer", 0.3f, 0.3f); //Repeadetly set character on the main menu


    }

		//changing player on menu
		public void changePlayer()
		{
			playerNumber = PlayerPrefs.GetInt("selectedPlayer");
			Debug.Log("RK startchange = " + playerNumber);
			// The value wraps 1, 2, 3, 1: a stored 3 becomes 4 and resets to 1, which shows
			// playerTurn[0]. The new value is saved on every tick.
			playerNumber++;
			if (playerNumber > 3)
			{ playerNumber = 1; }
            player.GetComponent<Image>().sprite = playerTurn[playerNumber - 1];

			PlayerPrefs.SetInt("selectedPlayer", playerNumber);
			PlayerPrefs.Save();
		}


    public void SetCurrentPlayer(int currentPlayer)
    {
        GameController.instance.playerSelected = currentPlayer;
        PlayerPrefs.SetInt("selectedPlayer", GameController.instance.playerSelected);
        PlayerPrefs.Save();
        // The int is cast straight to GameManager.Players, and the next changePlayer tick advances
        // from this stored value.
        GameManager.currentPlayer = (GameManager.Players)currentPlayer;
    }

    public void GetRewardeGold()
    {
        int tempGold = PlayerPrefs.GetInt("rewardedGold");
        bestScoreGoldText.GetComponent<Text>().text = tempGold.ToString();

    }

    public void OnClickPlayButton()
    {
        AnimateObjectsOnPlyBtnclicked();
    }


    public void OnClickRewardeVideoButton()
	{
		Debug.Log ("robin");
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
    public void SetRewardedTextAgain()
    {
        RewardedObj.SetActive(true);
        NotRewardedObj.SetActive(false);
    }
    public void OnLeaderboardButtonClicked()
    {
        OnShowLeaderBoard();
    }
    public void OnShowLeaderBoard()
    {
        string id = leaderboardAndroid;
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(id);
    }
    void MoveBackgrounds()
    {
        // There is no islocal flag, so these tweens move world x. With times of 2, 1.5 and 1 s to
        // the same -25 target, the later layers move faster.
        iTween.MoveTo(backgrounds[0], iTween.Hash("x", -25f, "time", 2f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.MoveTo(backgrounds[1], iTween.Hash("x", -25f, "time", 1.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.MoveTo(backgrounds[2], iTween.Hash("x", -25f, "time", 1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

    void AnimateObjectsOnPlyBtnclicked()
    {
        // Stops the repeating changePlayer, so the character saved in selectedPlayer stays the one
        // on screen when gameplay loads.
        CancelInvoke();
        iTween.MoveTo(animateObjects[0], iTween.Hash("x", 1500f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(animateObjects[1], iTween.Hash("x", -1500f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(animateObjects[2], iTween.Hash("y", -1500f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(animateObjects[3], iTween.Hash("x", -1500f, "time", 1f, "delay", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
        // Only this last tween calls LoadNextScene on this object, so the scene changes once,
        // after all five one-second slides end.
        iTween.MoveTo(animateObjects[4], iTween.Hash("x", -1500f, "time", 1f, "delay", 0f, "islocal", true, "easeType", iTween.EaseType.linear, "oncomplete", "LoadNextScene", "oncompletetarget", gameObject));
    }

    void LoadNextScene()
    {
		Debug.Log("RK: reset");
		// The value 1 tells the next game-over screen to show the scoop panel instead of crediting
		// gold at once.
		PlayerPrefs.SetInt ("isGameReset", 1);
        SceneManager.LoadSceneAsync("GamePlay");
    }
		
}
