using System.Collections.Generic;

/// <summary>
/// Keeps each quest's progress by quest type.
/// </summary>
public class QuestUIController
{
	public Dictionary<GameManager.QuestType, int> _questProgress = new Dictionary<GameManager.QuestType, int>();

	public void ProcessQuestClear(GameManager.QuestType questType, int count)
	{
		int progress;
		_questProgress.TryGetValue(questType, out progress);
		_questProgress[questType] = progress + count;
	}
}
