// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): no ad is shown; Show answers at
// once with the result the host or a test chose (Finished unless set).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static ShowResult NextResult = ShowResult.Finished;
        static bool initialized;

        public static void Initialize(string gameId) { initialized = true; }
        public static bool IsReady(string placementId) { return initialized; }

        public static void Show(string placementId, ShowOptions options)
        {
            Runtime.Log("ad: " + placementId + " " + NextResult);
            options?.resultCallback?.Invoke(NextResult);
        }
    }
}
