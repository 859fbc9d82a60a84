/*
 * Schedules Android local notifications for game events through PlugInManager. Each Regist method
 * returns early when GameDataManager reports push notifications off, then works out a fire time
 * and passes five strings: an id, a month-day-two-digit-year date, a localized title, a localized
 * message, and an unpadded year/month/day/hour/minute string. Ids are fixed per reminder kind,
 * except the free-chest id, which comes from a game-data counter. The single instance is created
 * on demand on its own GameObject and kept across scene loads.
 */
using UnityEngine;

public class LocalNotificationManager : MonoBehaviour
{
	/// <summary>
	/// Stays null until GetSharedInstance first runs; after that it holds the component created
	/// there.
	/// </summary>
	private static LocalNotificationManager _sharedInstance;	
	
	public LocalNotificationManager (){
	}
	
	/// <summary>
	/// Unity's overloaded null check also treats a destroyed component as null, so a destroyed
	/// instance is replaced by a fresh GameObject on the next call.
	/// </summary>
	public static LocalNotificationManager GetSharedInstance()
	{
		if (_sharedInstance == null) {
			_sharedInstance = new GameObject("LocalNotificationManager").AddComponent<LocalNotificationManager>();
			// Without this, a scene change would destroy the object, and the next call would build
			// a new one.
			DontDestroyOnLoad(_sharedInstance.gameObject);
		} 
		
		return _sharedInstance;
	}

	void Awake () {
	}

	public void RegisterForLocalNotification(){
	}
	
	/// <summary>
	/// Only year through minute are passed on, so any seconds in fireDate are dropped from the
	/// schedule.
	/// </summary>
	public void RegistFreeChestNotification(System.DateTime fireDate)
	{
		if( !GameDataManager.GetIsPushNotificationOn() ) return;
		
		int year = fireDate.Year;
		int month = fireDate.Month;
		int day = fireDate.Day;
		int hour = fireDate.Hour;
		int minute = fireDate.Minute;
		
		// Example: 5 March 2024 gives "03-05-24"; Substring(2) keeps the last two digits of a
		// four-digit year.
		string scheduleTime = string.Format ("{0:D2}", month)
			+ "-" + string.Format ("{0:D2}", day)
			+ "-" + year.ToString().Substring( 2 );
		
		// The id follows FreeChestGetCount, so calls made at the same count pass the same id.
		int id = GameDataManager.GetGameData(GameDataManager.GameDataID.FreeChestGetCount);
		
		string title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		string message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_FREECHEST" );
		
		// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( id.ToString(), scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
	}

    /// <summary>
    /// Follows the same steps as RegistFreeChestNotification, with the fixed id 100000 and the
    /// new-quest message.
    /// </summary>
    public void RegistGreatChestQuestNotification(System.DateTime fireDate)
    {
        if (!GameDataManager.GetIsPushNotificationOn()) return;

        int year = fireDate.Year;
        int month = fireDate.Month;
        int day = fireDate.Day;
        int hour = fireDate.Hour;
        int minute = fireDate.Minute;

        string scheduleTime = string.Format("{0:D2}", month)
            + "-" + string.Format("{0:D2}", day)
            + "-" + year.ToString().Substring( 2 );
        int id = 100000;

        string title = LocalizationManager.GetSharedInstance().GetLocalizedString("TITLE");
        string message = LocalizationManager.GetSharedInstance().GetLocalizedString("PUSH_NEWQUEST");

        // 주기작업 등록
        PlugInManager._sharedInstance.RegistAndroidLocalNotification(id.ToString(), scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute);
    }

	public void RegistDungeonOpenNotification()
	{
		if( !GameDataManager.GetIsPushNotificationOn() ) return;
		
		System.DateTime fireDate;
		// DayOfWeek counts Sunday as 0 and Saturday as 6, so this adds the days left until this
		// week's Saturday, then noon. Example: on Wednesday (3) it adds 3 days; on Sunday it adds
		// 6; on Saturday it adds 0.
		fireDate = System.DateTime.Today.AddDays((int)System.DayOfWeek.Saturday-(int)System.DateTime.Today.DayOfWeek).AddHours(12);
		
		// The time can only be past on a Saturday from noon onward; the reminder then moves to the
		// next Saturday.
		if( System.DateTime.Compare( System.DateTime.Now, fireDate ) >= 0)
			fireDate = fireDate.AddDays( 7 );
		
		int year = fireDate.Year;
		int month = fireDate.Month;
		int day = fireDate.Day;
		int hour = fireDate.Hour;
		int minute = fireDate.Minute;
		
		string scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		string title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		string message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_WEEKEND_DUNGEON" );
		
		// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "400000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
	}
	
	/// <summary>
	/// Registers two reminders at 19:00, one 3 days from today (id 200000) and one 7 days from
	/// today (id 300000). Both times are at least two days ahead, so no past-time check is needed.
	/// </summary>
	public void RegistMissyouNotification()
	{
		if( !GameDataManager.GetIsPushNotificationOn() ) return;
		
		System.DateTime fireDate;
		fireDate = System.DateTime.Today.AddDays(3).AddHours(19);
		
		int year = fireDate.Year;
		int month = fireDate.Month;
		int day = fireDate.Day;
		int hour = fireDate.Hour;
		int minute = fireDate.Minute;
		
		string scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		string title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		string message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_3DAY" );
		
		// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "200000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
		
		// The second reminder reuses the variables from the first; each value is rebuilt before
		// the second call.
		fireDate = System.DateTime.Today.AddDays(7).AddHours(19);
		
		year = fireDate.Year;
		month = fireDate.Month;
		day = fireDate.Day;
		hour = fireDate.Hour;
		minute = fireDate.Minute;
		
		scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_7DAY" );
	// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "300000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
	}
	
	/// <summary>
	/// Registers two daily reminders with the same message, at 12:00 (id 500000) and 22:00 (id
	/// 600000). Each one moves to tomorrow once its time has been reached today.
	/// </summary>
	public void RegistTimeTrialEventNotification()
	{
		if( !GameDataManager.GetIsPushNotificationOn() ) return;
		
		System.DateTime fireDate;
		fireDate = System.DateTime.Today.AddHours(12);
		
		// Example: at 13:00 the noon reminder moves to 12:00 tomorrow, while the 22:00 one stays
		// today.
		if(System.DateTime.Compare(System.DateTime.Now, fireDate) >= 0)
			fireDate = fireDate.AddDays(1);
		
		int year = fireDate.Year;
		int month = fireDate.Month;
		int day = fireDate.Day;
		int hour = fireDate.Hour;
		int minute = fireDate.Minute;
		
		string scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		string title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		string message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_SPIN_EVENT" );
		// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "500000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
		fireDate = System.DateTime.Today.AddHours(22);
		
		if(System.DateTime.Compare(System.DateTime.Now, fireDate) >= 0)
			fireDate = fireDate.AddDays(1);
		
		year = fireDate.Year;
		month = fireDate.Month;
		day = fireDate.Day;
		hour = fireDate.Hour;
		minute = fireDate.Minute;
		
		scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_SPIN_EVENT" );
	// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "600000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
	}
	
	public void RegistTimeTrialRewardNotification()
	{
		if( !GameDataManager.GetIsPushNotificationOn() ) return;
		
		System.DateTime fireDate;
		fireDate = System.DateTime.Today;
		// Steps forward one day at a time until Wednesday. This takes zero steps when today is
		// Wednesday and at most six otherwise.
		for( ; fireDate.DayOfWeek != System.DayOfWeek.Wednesday; fireDate = fireDate.AddDays(1) ){}
		fireDate = fireDate.AddHours(10);
		
		// From Wednesday 10:00 onwards, the reminder moves to the following Wednesday.
		if(System.DateTime.Compare(System.DateTime.Now, fireDate) >= 0)
			fireDate = fireDate.AddDays(7);
		
		int year = fireDate.Year;
		int month = fireDate.Month;
		int day = fireDate.Day;
		int hour = fireDate.Hour;
		int minute = fireDate.Minute;
		
		string scheduleTime = string.Format ("{0:D2}", month) + "-" + string.Format ("{0:D2}", day) + "-" + year.ToString().Substring( 2 );
		
		string title = LocalizationManager.GetSharedInstance().GetLocalizedString( "TITLE" );
		string message = LocalizationManager.GetSharedInstance().GetLocalizedString( "PUSH_RANKREWARD" );
		// 주기작업 등록
		PlugInManager._sharedInstance.RegistAndroidLocalNotification( "700000", scheduleTime, title, message, year + "/" + month + "/" + day + "/" + hour + "/" + minute );
		
	}
	
	/// <summary>
	/// Cancels id 700000, the one RegistTimeTrialRewardNotification uses. Unlike the Regist
	/// methods, it runs even when push notifications are off.
	/// </summary>
	public void RemoveTimeTrialRewardPush()
	{
		PlugInManager._sharedInstance.AndroidRemoveLocalNotification( "700000");
	}

    private void OnApplicationFocus(bool isFocus)
    {
    }
}
