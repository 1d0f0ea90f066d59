/// <summary>
/// Compile-time string constants for one leaderboard and ten achievements. As const values they are
/// copied into callers when those callers are compiled, so an edited value reaches calling code
/// only after it is rebuilt.
/// </summary>
public static class GPGSIds_Canada
{
public const string achievement_400_stage = "ACHIEVEMENT_400_STAGE_ID";
public const string achievement_10_stage = "ACHIEVEMENT_10_STAGE_ID";
public const string achievement_150_stage = "ACHIEVEMENT_150_STAGE_ID";
public const string achievement_50_stage = "ACHIEVEMENT_50_STAGE_ID";
public const string achievement_200_stage = "ACHIEVEMENT_200_STAGE_ID";
public const string achievement_100_stage = "ACHIEVEMENT_100_STAGE_ID";
public const string achievement_500_stage = "ACHIEVEMENT_500_STAGE_ID";
public const string achievement_70_stage = "ACHIEVEMENT_70_STAGE_ID";
public const string achievement_300_stage = "ACHIEVEMENT_300_STAGE_ID";
public const string leaderboard_beststage = "LEADERBOARD_BESTSTAGE_ID";
public const string achievement_30_stage = "ACHIEVEMENT_30_STAGE_ID";
}
