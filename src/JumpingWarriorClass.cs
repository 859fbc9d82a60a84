/// <summary>
/// String constants for five achievement identifiers, a leaderboard identifier and the package
/// name. The package name and leaderboard values are the same literals as in JumpWarriorClass, so
/// changing one class leaves the other with the old value.
/// </summary>
public static class JumpingWarriorClass
{
	public const string achievement_cow_boy = "ACHIEVEMENT_COW_BOY_ID";
	public const string achievement_great_begining = "ACHIEVEMENT_GREAT_BEGINING_ID";
	public const string achievement_skull_breaker = "ACHIEVEMENT_SKULL_BREAKER_ID";
	public const string achievement_frog_hunter = "ACHIEVEMENT_FROG_HUNTER_ID";
	public const string package_name = "com.drarolio.jumpingWarrior";
	public const string achievement_goblin_slayer = "ACHIEVEMENT_GOBLIN_SLAYER_ID";
	public const string leaderboard_jump_warrior_ranking_board = "LEADERBOARD_RANKING_BOARD_ID";
}
