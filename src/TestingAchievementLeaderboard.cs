/// <summary>
/// Holds compile-time string constants identifying one high-score leaderboard and seven
/// level-completion achievements; because they are const, each value is copied into calling code
/// when it compiles, so callers in other assemblies need rebuilding after a change.
/// </summary>
public static class TestingAchievementLeaderboard

{
    public const string achievement_10_level_completed = "YOUR_ACHIEVEMENT_10_LEVEL_COMPLETED_ID";
    public const string leaderboard_high_score = "YOUR_LEADERBOARD_HIGH_SCORE_ID";
    public const string achievement_400_level_completed = "YOUR_ACHIEVEMENT_400_LEVEL_COMPLETED_ID";
    public const string achievement_1000_level_completed = "YOUR_ACHIEVEMENT_1000_LEVEL_COMPLETED_ID";
    public const string achievement_50_level_completed = "YOUR_ACHIEVEMENT_50_LEVEL_COMPLETED_ID";
    public const string achievement_100_level_completed = "YOUR_ACHIEVEMENT_100_LEVEL_COMPLETED_ID";
    public const string achievement_200_level_completed = "YOUR_ACHIEVEMENT_200_LEVEL_COMPLETED_ID";
    public const string achievement_600_level_completed = "YOUR_ACHIEVEMENT_600_LEVEL_COMPLETED_ID";

}
