// Stand-in for the Google Mobile Ads (AdMob) Unity plug-in (GoogleMobileAds.Api): a plain ad
// service with no network. A request fills at once unless the setting NO_FILL names "admob";
// showing a loaded ad raises its events at once, and a shown ad is no longer loaded.
using System;
using StandIn;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public static class MobileAds
    {
        /// <summary>
        /// Only logs the app ID, where the plug-in's Initialize sets up the Mobile Ads SDK.
        /// </summary>
        public static void Initialize(string appId)
        {
            Debug.Log("[AdMob] initialised: " + appId);
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    // What the three kinds of ad share: loading and the events of every ad.
    public abstract class AdBase
    {
        protected bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected void Load(string kind, string adUnitId)
        {
            // The fill is decided inside the call, so OnAdLoaded or OnAdFailedToLoad is raised
            // before LoadAd returns. The plug-in raises them later, once its network request ends.
            loaded = Engine.Fills("admob");
            Debug.Log("[AdMob] " + kind + (loaded ? " loaded: " : " has no fill: ") + adUnitId);
            if (loaded)
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // Shows a loaded ad: false, and nothing shown, when none is loaded.
        protected bool Open(string kind)
        {
            if (!loaded)
            {
                return false;
            }
            loaded = false;
            Debug.Log("[AdMob] " + kind + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected void Close()
        {
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : AdBase
    {
        readonly string adUnitId;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load("interstitial", adUnitId);
        }

        public void Show()
        {
            if (Open("interstitial"))
            {
                Close();
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class BannerView : AdBase
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Load("banner", adUnitId);
        }

        public void Show()
        {
            Debug.Log("[AdMob] banner shown at the " + position);
        }
    }

    public class RewardBasedVideoAd : AdBase
    {
        internal static RewardBasedVideoAd instance;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load("rewarded video", adUnitId);
        }

        public void Show()
        {
            if (Open("rewarded video"))
            {
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                // The reward is always type "reward" with amount 1, raised at once with nothing
                // watched, where the plug-in gives the type and amount set for the ad unit.
                OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
                Close();
            }
        }
    }
}
