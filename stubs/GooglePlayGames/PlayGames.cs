// Stand-in for the Google Play Games plug-in: the platform the scripts activate and sign in with, and
// the types that the plug-in fragments in src/ only name. No server can be reached here, so sign-in
// answers "not signed in" unless a test's own call sets SignInSucceeds; reports answer false.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        /// <summary>Set only by a test: makes the next sign-in succeed as if a server had answered.</summary>
        public static bool SignInSucceeds;
        static PlayGamesPlatform instance;
        bool signedIn;

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return signedIn; } }
        public bool IsAuthenticated() { return signedIn; }
        public void Authenticate(Action<bool> callback) { signedIn = SignInSucceeds; callback(signedIn); }
        public void SignOut() { signedIn = false; }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
        public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
        public void ShowAchievementsUI() { Runtime.Log("achievements shown"); }
        public void ShowLeaderboardUI(string leaderboardId) { Runtime.Log("leaderboard shown: " + leaderboardId); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }

    public enum CommonStatusCodes { Success = 0 }
    public enum ResponseStatus { Success = 1 }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}
namespace GooglePlayGames.BasicApi.Nearby { public struct EndpointDetails { } }
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
    public class TokenClient { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}
namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
    public class PlayerStats { }
}
