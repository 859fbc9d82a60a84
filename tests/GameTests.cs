using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the singletons and the console never run in parallel.
public class GameTests
{
	GameObject _cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
	FloorController _floor;
	LocalNotificationManager _notifications = LocalNotificationManager.GetSharedInstance();

	public GameTests()
	{
		_cameraObject.AddComponent<Camera>();
		_floor = new GameObject("Floor").AddComponent<FloorController>();
		_floor.SendMessage("Start");
		new GameObject("GameUI").AddComponent<GameUIController>();
		new GameObject("PlugInManager").AddComponent<PlugInManager>();
		// PlayerPrefs lives for the whole run and one test saves reminders off, so each test saves
		// them on again.
		PlayerPrefs.SetInt("IsPushNotificationOn", 1);
	}

	// What reached the device while the action ran, one call a line.
	static string[] DeviceCalls(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// The finally puts the console back even when the action throws, and dropping empty
		// entries turns no calls into an empty array.
		try { action(); } finally { Console.SetOut(console); }
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	static string Reminder(string id, DateTime fireDate, string messageKey)
	{
		LocalizationManager localization = LocalizationManager.GetSharedInstance();
		return "LocalNotificationPlugin.RegistLocalNotification(" + id + ", " + fireDate.ToString("MM-dd-yy") + ", "
			+ localization.GetLocalizedString("TITLE") + ", " + localization.GetLocalizedString(messageKey) + ", "
			+ fireDate.Year + "/" + fireDate.Month + "/" + fireDate.Day + "/" + fireDate.Hour + "/" + fireDate.Minute + ")";
	}

	// The first time still ahead at that hour, on that day of the week when one is given.
	static DateTime Next(int hour, DayOfWeek? dayOfWeek = null)
	{
		DateTime fireDate = DateTime.Today.AddHours(hour);
		// Steps one day at a time until the time is strictly later than now and falls on the
		// weekday. Asked for Saturday 12 on a Wednesday afternoon, it moves three days to Saturday
		// noon.
		while (fireDate <= DateTime.Now || (dayOfWeek != null && fireDate.DayOfWeek != dayOfWeek))
			fireDate = fireDate.AddDays(1);
		return fireDate;
	}

	[Fact]
	public void FloorFollowsTheCameraAtHeightZero()
	{
		_cameraObject.transform.position = new Vector3(3, 5, -7);
		_floor.SendMessage("Update");
		Vector3 position = _floor.transform.position;
		Assert.Equal((3f, 0f, -7f), (position.x, position.y, position.z));
	}

	[Theory]
	[InlineData(PlayerController.PlayerState.Jumping, 1, PlayerController.PlayerState.Die)]
	[InlineData(PlayerController.PlayerState.HitByBoss, 0, PlayerController.PlayerState.TutorialDie)]
	[InlineData(PlayerController.PlayerState.Idle, 1, PlayerController.PlayerState.Idle)]
	public void PlayerTouchingTheFloorDiesOnlyWhileJumpingOrHitByBoss(PlayerController.PlayerState state, int tutorialClear, PlayerController.PlayerState expected)
	{
		GameObject playerObject = new GameObject("Player") { tag = "Player" };
		PlayerController player = playerObject.AddComponent<PlayerController>();
		player._playerState = state;
		// PlayerPrefs keeps the tutorial flag between rows, so each row saves its own.
		PlayerPrefs.SetInt("IsTutorialClear", tutorialClear);
		_floor.SendMessage("OnTriggerEnter", playerObject.AddComponent<Collider>());
		Assert.Equal(expected, player._playerState);
	}

	[Fact]
	public void EachMonsterRagdollOnTheFloorAddsOneToDroptheCorpse()
	{
		Collider ragdoll = new GameObject("Monster") { tag = "MonsterRagdoll" }.AddComponent<Collider>();
		_floor.SendMessage("OnTriggerEnter", ragdoll);
		_floor.SendMessage("OnTriggerEnter", ragdoll);
		// The same ragdoll counts each time it enters. Progress starts from nothing because this
		// test's GameUIController brought a new QuestUIController.
		Assert.Equal(2, GameUIController._sharedInstance._questUICtrl._questProgress[GameManager.QuestType.DroptheCorpse]);
	}

	[Fact]
	public void LocalNotificationManagerIsMadeOnce()
	{
		Assert.Same(_notifications, LocalNotificationManager.GetSharedInstance());
	}

	[Fact]
	public void RemindersReachTheDeviceWithTheirIdsAndTimes()
	{
		DateTime givenTime = new DateTime(2027, 3, 5, 14, 30, 0);
		// The test expects this saved count to be the free chest reminder's id.
		PlayerPrefs.SetInt("FreeChestGetCount", 4);
		Assert.Equal(new[] { Reminder("4", givenTime, "PUSH_FREECHEST"), Reminder("100000", givenTime, "PUSH_NEWQUEST") }, DeviceCalls(() =>
		{
			_notifications.RegistFreeChestNotification(givenTime);
			_notifications.RegistGreatChestQuestNotification(givenTime);
		}));
		// The dungeon and rank reward reminders are expected at the next Saturday noon and
		// Wednesday 10:00. The PUSH_3DAY and PUSH_7DAY pair is expected at 19:00, three and seven
		// days from today.
		Assert.Equal(new[] { Reminder("400000", Next(12, DayOfWeek.Saturday), "PUSH_WEEKEND_DUNGEON") }, DeviceCalls(_notifications.RegistDungeonOpenNotification));
		Assert.Equal(new[] { Reminder("200000", DateTime.Today.AddDays(3).AddHours(19), "PUSH_3DAY"), Reminder("300000", DateTime.Today.AddDays(7).AddHours(19), "PUSH_7DAY") }, DeviceCalls(_notifications.RegistMissyouNotification));
		Assert.Equal(new[] { Reminder("500000", Next(12), "PUSH_SPIN_EVENT"), Reminder("600000", Next(22), "PUSH_SPIN_EVENT") }, DeviceCalls(_notifications.RegistTimeTrialEventNotification));
		Assert.Equal(new[] { Reminder("700000", Next(10, DayOfWeek.Wednesday), "PUSH_RANKREWARD") }, DeviceCalls(_notifications.RegistTimeTrialRewardNotification));
	}

	[Fact]
	public void RemoveTimeTrialRewardPushCancelsItsId()
	{
		Assert.Equal(new[] { "LocalNotificationPlugin.RemoveLocalNotification(700000)" }, DeviceCalls(_notifications.RemoveTimeTrialRewardPush));
	}

	[Fact]
	public void NoReminderReachesTheDeviceWithPushNotificationsOff()
	{
		PlayerPrefs.SetInt("IsPushNotificationOn", 0);
		Assert.Empty(DeviceCalls(() =>
		{
			_notifications.RegistFreeChestNotification(DateTime.Now.AddHours(1));
			_notifications.RegistGreatChestQuestNotification(DateTime.Now.AddHours(1));
			_notifications.RegistDungeonOpenNotification();
			_notifications.RegistMissyouNotification();
			_notifications.RegistTimeTrialEventNotification();
			_notifications.RegistTimeTrialRewardNotification();
		}));
	}
}
