/// <summary>
/// String constants for the package name and a leaderboard identifier.
/// </summary>
public static class JumpWarriorClass
{
	public const string package_name = "com.drarolio.jumpingWarrior";
	public const string leaderboard_jump_warrior_ranking_board = "LEADERBOARD_RANKING_BOARD_ID";
}
