using UnityEngine;
using System;

using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

///-------------------------------------------------------------------------------------------------
/// <summary>   Ad controller. Initializes + displays each ad type. To be placed on a persistent asset. </summary>
///-------------------------------------------------------------------------------------------------

public class AdsManager : MonoBehaviour
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Ad Manager Instance, ad ids</summary>
    ///-------------------------------------------------------------------------------------------------

    public static AdsManager _instance;

    [Header("Admob")]

    [Header("      ***** ANDROID ***** ")]
    public string AdmobAppID_Android;
    public string AdmobBanner_Android;
    public string AdmobInterstitial_Android;
    public string AdmobRewardedVideo_Android;

    [Header("     ***** IOS ***** ")]
    public string AdmobAppID_IOS;
    public string AdmobBanner_IOS;
    public string AdmobInterstitial_IOS;
    public string AdmobRewardedVideo_IOS;

    [Space(10)]
    [Header("UnityAds")]

    public string UnityID_Android;

    public string UnityID_IOS;

    public string UnityZoneID;

    public string unityAdsVideoPlacementId = "rewardedVideo";
   
    #region Admob Ad Ids

    InterstitialAd interstitial;
    private BannerView bannerView;
    private RewardBasedVideoAd rewardBasedVideo;

    #endregion

    // singleton
    protected AdsManager() { }
    public static AdsManager Instance
    {
        get { return _instance; }
    }

    private static int gameoverAdCounter;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);

            Initialize_Admob();
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            RequestRewardBasedVideo();
            RewardedVideoDelegates();
            gameoverAdCounter = 0;
        }
        else
            Destroy(gameObject);
    }

    void Start()
    {
        RequestInterstitial_Admob();
        
    }

    public void Initialize_Admob()
    {
        string appId = AdmobAppID_Android;

#if UNITY_ANDROID
        appId = AdmobAppID_Android;
#elif UNITY_IOS
        appId = AdmobAppID_IOS;
#endif

        MobileAds.Initialize(appId);
    }

    #region AdmobAds Method
    //
    public void RequestInterstitial_Admob()                                              // Request & load Admob interstitial Ad
    {
        string adUnitId = AdmobInterstitial_Android;

#if UNITY_IOS
		adUnitId = AdmobInterstitial_IOS;
#endif

        interstitial = new InterstitialAd(adUnitId);
        interstitial.OnAdClosed += HandleInterstialAdClosed;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }
    //
    public void HandleInterstialAdClosed(System.Object sender, EventArgs args)                      // Destroy Interstitial on close
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        RequestInterstitial_Admob();                 // request another
    }

    #endregion //AdmobAds

    #region AdmobVideoAds Methods
    public void RequestRewardBasedVideo()                                              // Request & load Admob Reward Based Ad
    {
        string adUnitId = AdmobRewardedVideo_Android;

#if UNITY_IOS
		adUnitId = AdmobRewardedVideo_IOS;
#endif
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    ///////////////////////////// Video ADS BEHAVIOURAL //////////////////////
    void RewardedVideoDelegates()
    {
        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }
    #endregion //AdmobVideoAds

    #region AdmobBanner Ad Methods

    public void RequestAdmobBanner()
    {
        string adUnitId = AdmobBanner_Android;

#if UNITY_IOS
		adUnitId = AdmobBanner_IOS ;
#endif

        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.OnAdLoaded += HandleOnAdLoaded;
        bannerView.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        bannerView.OnAdOpening += HandleOnAdOpened;
        bannerView.OnAdClosed += HandleOnAdClosed;
        bannerView.OnAdLeavingApplication += HandleOnAdLeavingApplication;

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }



    //Admob Banner Ad Event handlers

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }

    #endregion //AdmobBanner Ad Methods

    #region AdmobInterstitial Ad Methods


    public void Show_InterstitialAd()
    {
        gameoverAdCounter++;
        if (gameoverAdCounter % 3 == 0)
        {
            gameoverAdCounter = 0;
            
            if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            interstitial.Destroy();
            RequestInterstitial_Admob();
        }
        }
    }
#endregion


    private double rand()
    {

        double randomValue = UnityEngine.Random.Range(0.0f, 1.0f);
        Debug.Log(" randomValue *** robin :" + randomValue);
        return randomValue;
    }

    #region AdmobVideoAds Methods

    public void ShowRewardedVideo()                                                     // Display Admob Reward Based Video
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            RequestRewardBasedVideo();
        }
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        RequestRewardBasedVideo();           // request another video

    }

    public void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);

        if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("MainMenu"))
        {
            GameController.instance.SetGoldRewarded(25);

            GameController.instance.SetMainMenuRewardeGold();

        }
        else
        {
            GameOver.instance.RewardedVideoCompleted();
        }


    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion //AdmobVideoAds


    #region UnityVideoAds Methods

    public void ShowUnityVideo()
    {

    }
    public void Initialize_UnityAd()
    {
    }

    #endregion // Unity Video Ads

    public enum GameScenes { none, menu }
    public static GameScenes currentScene = GameScenes.none;
    public static GameScenes previousScene = GameScenes.none;


}
