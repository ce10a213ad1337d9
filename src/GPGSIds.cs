/// <summary>
/// Collects five achievement IDs and one leaderboard ID as string constants so callers refer to
/// them by name; being const, their values are compiled into each caller.
/// </summary>
public static class GPGSIds
{
    public const string achievement_interlevel_challenger = "YOUR_ACHIEVEMENT_ID_INTERLEVEL";
    public const string achievement_upperlevel_challenger = "YOUR_ACHIEVEMENT_ID_UPPERLEVEL";
    public const string achievement_midlevel_challenger = "YOUR_ACHIEVEMENT_ID_MIDLEVEL";
    public const string achievement_beginner_challenger = "YOUR_ACHIEVEMENT_ID_BEGINNER";
    public const string achievement_masterlevel_challenger = "YOUR_ACHIEVEMENT_ID_MASTERLEVEL";
    public const string leaderboard_player_rankwho_is_the_best = "YOUR_LEADERBOARD_ID";
}
