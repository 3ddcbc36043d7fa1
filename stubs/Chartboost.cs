// Stand-in for the Chartboost Unity SDK (ChartboostSDK): a plain ad service with no network.
// Caching fills at once unless the setting NO_FILL names "chartboost"; a shown ad is no longer
// cached. A rewarded video completes, then closes; an interstitial closes.
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        public static event Action<CBLocation> didCacheInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
        static readonly HashSet<CBLocation> videos = new HashSet<CBLocation>();

        internal static void Reset()
        {
            didCacheInterstitial = didCloseInterstitial = didCacheRewardedVideo = didCloseRewardedVideo = null;
            didCompleteRewardedVideo = null;
            interstitials.Clear();
            videos.Clear();
        }

        static bool Cache(HashSet<CBLocation> cached, string kind, CBLocation location)
        {
            bool filled = Engine.Fills("chartboost");
            Debug.Log("[Chartboost] " + kind + (filled ? " cached at " : " has no fill at ") + location);
            if (filled)
            {
                cached.Add(location);
            }
            return filled;
        }

        static bool Show(HashSet<CBLocation> cached, string kind, CBLocation location)
        {
            bool shown = cached.Remove(location);
            if (shown)
            {
                Debug.Log("[Chartboost] " + kind + " shown at " + location);
            }
            return shown;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            // The cache here is synchronous: didCacheInterstitial fires inside this call, whereas
            // the real SDK fetches the ad over the network and raises the event later.
            if (Cache(interstitials, "interstitial", location))
            {
                didCacheInterstitial?.Invoke(location);
            }
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            if (Cache(videos, "rewarded video", location))
            {
                didCacheRewardedVideo?.Invoke(location);
            }
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitials.Contains(location);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return videos.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            if (Show(interstitials, "interstitial", location))
            {
                didCloseInterstitial?.Invoke(location);
            }
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (Show(videos, "rewarded video", location))
            {
                // Completion fires at once with a fixed reward of 1, whereas the real SDK raises
                // it only after the user has watched the video.
                didCompleteRewardedVideo?.Invoke(location, 1);
                didCloseRewardedVideo?.Invoke(location);
            }
        }
    }
}
