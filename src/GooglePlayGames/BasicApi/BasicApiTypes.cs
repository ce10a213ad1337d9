/*
 * Shared option types for the games API: where reads come from, popup placement, leaderboard
 * filters, video capture states, and a delegate called when an invitation arrives, with a flag for
 * auto-accepting it.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }

    /// <summary>
    /// Values equal Android's Gravity constants; combining TOP and CENTER_HORIZONTAL by bitwise OR
    /// gives 49.
    /// </summary>
    public enum Gravity
    {
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1,
    }

    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }

    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3,
    }

    public enum VideoCaptureMode
    {
        /// <summary>
        /// -1 marks an unreported mode, which keeps 0 for File.
        /// </summary>
        Unknown = -1,
        File = 0,
        Stream = 1,
    }

    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4,
    }

    public enum VideoQualityLevel
    {
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3,
    }
}
