/*
 * Hands out the game's texts from a fixed in-memory key table through one shared instance that is
 * made lazily. GetSharedInstance creates the instance on its first call and returns that same one
 * afterwards. GetLocalizedString looks up keys with the dictionary indexer, so a key missing from
 * the table throws KeyNotFoundException.
 */
using System.Collections.Generic;

/// <summary>
/// Gives the game's texts by key.
/// </summary>
public class LocalizationManager
{
	public static LocalizationManager _sharedInstance;

	Dictionary<string, string> _localizedStrings = new Dictionary<string, string>
	{
		{ "TITLE", "Jump Game" },
		{ "PUSH_FREECHEST", "Your free chest is ready to open." },
		{ "PUSH_NEWQUEST", "A new quest is waiting for you." },
		{ "PUSH_WEEKEND_DUNGEON", "The weekend dungeon is open." },
		{ "PUSH_3DAY", "We miss you! Come back and jump." },
		{ "PUSH_7DAY", "It has been a week. Your hero is waiting." },
		{ "PUSH_SPIN_EVENT", "The time trial event is on." },
		{ "PUSH_RANKREWARD", "Your time trial rank reward is ready." },
	};

	public static LocalizationManager GetSharedInstance()
	{
		if (_sharedInstance == null)
			_sharedInstance = new LocalizationManager();

		return _sharedInstance;
	}

	public string GetLocalizedString(string key)
	{
		return _localizedStrings[key];
	}
}
