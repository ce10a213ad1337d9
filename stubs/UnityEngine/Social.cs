// Stand-in for Unity's Social API (UnityEngine.Social and UnityEngine.SocialPlatforms). No server
// is reached here: sign-in answers "not signed in" and reports answer false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }

    /// <summary>The platform in force before any is activated: nobody can sign in.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return false; } }
        /// <summary>
        /// Sign-in always answers false, unlike Unity's own Local platform, which signs a dummy
        /// user in and answers true.
        /// </summary>
        public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
        public void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }
        public void ShowAchievementsUI() { Runtime.Log("achievements shown"); }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active = new Local();
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
    }
}
