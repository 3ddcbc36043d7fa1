// Stand-in for the Google Play Games plug-in (GooglePlayGames): Activate makes it Social.Active,
// its local user signs in at once, and each leaderboard keeps its best reported score in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        internal static PlayGamesPlatform instance;
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        readonly LocalUser user = new LocalUser();

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            /// <summary>
            /// Always signs in at once and reports true, where the plug-in runs its own sign-in
            /// flow, which can fail.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Debug.Log("[Play Games] player signed in");
                callback(true);
            }
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance ?? (instance = new PlayGamesPlatform());
            return instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && (!best.TryGetValue(board, out long old) || score > old))
            {
                best[board] = score;
            }
            Debug.Log("[Play Games] score " + score + " reported to " + board);
            callback(user.authenticated);
        }

        public void ShowLeaderboardUI(string board)
        {
            Debug.Log("[Play Games] leaderboard " + board + ", best " + (best.TryGetValue(board, out long score) ? score.ToString() : "none"));
        }
    }
}
