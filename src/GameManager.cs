/// <summary>
/// Holds the quest type enum that keys each quest's progress.
/// </summary>
public class GameManager
{
	public enum QuestType { DroptheCorpse }
}
