/// <summary>
/// Compile-time string constants that name two leaderboards and thirty-one achievements, for code
/// that needs one of these identifiers without writing the literal itself. Because they are const,
/// each value is copied into the calling code when that code is compiled, so a value edited here
/// takes effect only after every user is rebuilt. Several names differ only in how many underscores
/// they carry, such as achievement_10, achievement__10 and achievement___10. Each is a separate
/// member with its own value, so the exact spelling decides which identifier is used.
/// </summary>
public static class GPGSIds
{
public const string leaderboard_2 = "LEADERBOARD_2_ID";
public const string achievement_100 = "ACHIEVEMENT_100_ID";
public const string achievement___70 = "ACHIEVEMENT___70_ID";
public const string achievement_10 = "ACHIEVEMENT_10_ID";
public const string achievement___40 = "ACHIEVEMENT___40_ID";
public const string achievement__1 = "ACHIEVEMENT__1_ID";
public const string achievement__2 = "ACHIEVEMENT__2_ID";
public const string achievement__3 = "ACHIEVEMENT__3_ID";
public const string achievement__4 = "ACHIEVEMENT__4_ID";
public const string achievement__5 = "ACHIEVEMENT__5_ID";
public const string achievement_50 = "ACHIEVEMENT_50_ID";
public const string achievement__7 = "ACHIEVEMENT__7_ID";
public const string achievement__8 = "ACHIEVEMENT__8_ID";
public const string achievement__9 = "ACHIEVEMENT__9_ID";
public const string leaderboard = "LEADERBOARD_ID";
public const string achievement___80 = "ACHIEVEMENT___80_ID";
public const string achievement___10 = "ACHIEVEMENT___10_ID";
public const string achievement__1000 = "ACHIEVEMENT__1000_ID";
public const string achievement_150 = "ACHIEVEMENT_150_ID";
public const string achievement__6 = "ACHIEVEMENT__6_ID";
public const string achievement_400 = "ACHIEVEMENT_400_ID";
public const string achievement___50 = "ACHIEVEMENT___50_ID";
public const string achievement___100 = "ACHIEVEMENT___100_ID";
public const string achievement___90 = "ACHIEVEMENT___90_ID";
public const string achievement_300 = "ACHIEVEMENT_300_ID";
public const string achievement___20 = "ACHIEVEMENT___20_ID";
public const string achievement_30 = "ACHIEVEMENT_30_ID";
public const string achievement___60 = "ACHIEVEMENT___60_ID";
public const string achievement_500 = "ACHIEVEMENT_500_ID";
public const string achievement_200 = "ACHIEVEMENT_200_ID";
public const string achievement_70 = "ACHIEVEMENT_70_ID";
public const string achievement__10 = "ACHIEVEMENT__10_ID";
public const string achievement___30 = "ACHIEVEMENT___30_ID";
}
