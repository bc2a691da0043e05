/// <summary>
/// The match's statistics, shown by the summary; InGameState_Script sets them to 0 each match.
/// </summary>
public class GameStatsScript {
	public static int ownTeamPasses;
	public static int otherTeamPasses;
	public static int ownTeamAttacks;
	public static int otherTeamAttacks;
}
