using UnityEngine;

/// <summary>
/// The game's saved data, read from PlayerPrefs. Push notifications are on and the tutorial is not
/// clear until saved otherwise.
/// </summary>
public static class GameDataManager
{
	public enum GameDataID { FreeChestGetCount }

	public static bool GetIsTutorialClear()
	{
		return PlayerPrefs.GetInt("IsTutorialClear", 0) == 1;
	}

	public static bool GetIsPushNotificationOn()
	{
		return PlayerPrefs.GetInt("IsPushNotificationOn", 1) == 1;
	}

	public static int GetGameData(GameDataID id)
	{
		return PlayerPrefs.GetInt(id.ToString(), 0);
	}
}
