/*
 * Caches and shows Chartboost interstitials and rewarded videos at the default location. It caches
 * again whenever an ad closes or was not ready. The first instance hooks the SDK callbacks and
 * survives scene loads, and later copies destroy themselves. A completed rewarded video pays gold
 * on the main menu or revives the run on the game-over screen.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CharboostAdController : MonoBehaviour
{
	public static CharboostAdController instance;
	// Use this for initialization
	void Start()
	{
		// Only the first instance caches ads and subscribes to the static Chartboost events, so
		// the handlers are not attached twice when a scene with another copy loads.
		if (instance == null)
		{
			instance = this;
			initChartboostInter ();
			initChartboostRewardVideo();
			DontDestroyOnLoad(gameObject);
			
			Chartboost.didCacheRewardedVideo += Chartboost_didCacheRewardedVideo;
			Chartboost.didCloseRewardedVideo += Chartboost_didCloseRewardedVideo;
			Chartboost.didCompleteRewardedVideo += Chartboost_didCompleteRewardedVideo;

			Chartboost.didCacheInterstitial += Chartboost_didCacheInterstitial;
			Chartboost.didCloseInterstitial += Chartboost_didCloseInterstitial;
		}
		else
			Destroy(gameObject);
	}

	#region Init Interstitial

	void initChartboostInter()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

        #endregion

        #region RewardedVideo
        void initChartboostRewardVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
	#endregion

	#region Show Ads 
	public void ShowInterstitialAds()
	{
		Debug.Log ("Show Interstitial Ads ****** Robin" );
		// When nothing is cached, the call shows nothing and only starts caching, so a later call
		// can succeed.
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);
		}
		else
		{
			initChartboostInter();
		}
	}

	public void ShowRewardedVideoAds()
	{
		Debug.Log ("Show Rewarded Ads ****** Robin");
		if (Chartboost.hasRewardedVideo(CBLocation.Default))
		{
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
		else
		{
			initChartboostRewardVideo();
		}
	}
	#endregion

	#region CallBacks Chartboost and Handlers
	/// <summary>
	/// Closing an ad uses it up, so a new one is cached for the next show.
	/// </summary>
	void Chartboost_didCloseInterstitial(CBLocation obj)
	{
		initChartboostInter();
	}

	void Chartboost_didCacheInterstitial(CBLocation obj)
	{
	}

	void Chartboost_didCompleteRewardedVideo(CBLocation arg1, int arg2)
	{
        // The active scene decides the reward: 25 gold on MainMenu, otherwise a revive through the
        // current GameOver screen.
        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MainMenu"))
        {
            GameController.instance.SetGoldRewarded(25);

            GameController.instance.SetMainMenuRewardeGold();

        }
        else
        {
            GameOver.instance.RewardedVideoCompleted();
        }
		Debug.Log ("RK: coins updated");
	}

	void Chartboost_didCloseRewardedVideo(CBLocation obj)
	{
		initChartboostRewardVideo();
	}

	void Chartboost_didCacheRewardedVideo(CBLocation obj)
	{
		Debug.Log ("RK: Chartboost Rewarded Video is Loaded");
		
	}

	/// <summary>
	/// Returns true only if a rewarded video is already cached. Otherwise it starts caching and
	/// returns false, so callers can fall back to AdMob.
	/// </summary>
	public bool isRewardedVideoAvailable ()
	{
		if (Chartboost.hasRewardedVideo(CBLocation.Default))
		{
			return true;
		}
		else
		{
			initChartboostRewardVideo();		
		}
		return false;
	}
	#endregion
}
