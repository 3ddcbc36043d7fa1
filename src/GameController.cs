using UnityEngine;
using GooglePlayGames;

/// <summary>
/// The game's state, kept across scenes: the run's flags and counters, the stored gold and the
/// sound switch. It sits on the "SoundManager" object, so the menu music lasts across scenes with
/// it. Singleton kept across scene loads; later copies are destroyed in Awake.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController instance;
    public static bool isMute;

    public bool isRainbowVisile;
    public bool rainbowCollided;
    public bool goalScore;
    public bool gamePaused;
    public bool reviveGamePlay;

    public int revive_Score;
    public int checkCakeRotatingSpeed;
    public int rainbowAppearence;
    public int playerSelected;

    public float cakeRotatingSpeed;

    /// <summary>
    /// The GameManager of the gameplay scene that is open.
    /// </summary>
    public GameManager gm
    {
        get { return GameManager.instance; }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);

            // MainMenu indexes its sprites with selectedPlayer - 1, so the first start shows
            // character 1.
            if (PlayerPrefs.GetInt("selectedPlayer") == 0)
            {
                PlayerPrefs.SetInt("selectedPlayer", 1);
            }

            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(success => Debug.Log("Play Games sign-in: " + success));
        }
        else
            Destroy(gameObject);
    }

    public void SetGoldRewarded(int gold)
    {
        PlayerPrefs.SetInt("rewardedGold", PlayerPrefs.GetInt("rewardedGold") + gold);
        PlayerPrefs.Save();
    }

    public void MinusGoldRewarded(int gold)
    {
        PlayerPrefs.SetInt("rewardedGold", PlayerPrefs.GetInt("rewardedGold") - gold);
        PlayerPrefs.Save();
    }

    public void SetMainMenuRewardeGold()
    {
        FindObjectOfType<MainMenu>().GetRewardeGold();
    }

    public static void muteSounds()
    {
        AudioListener.volume = 0f;
        isMute = true;
    }

    public static void unMuteSounds()
    {
        AudioListener.volume = 1f;
        isMute = false;
    }
}
