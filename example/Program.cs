// The start: does the engine's part and no more. It builds the scene objects, sends the engine's
// messages and calls the reminders as the game's other screens would.
using System;
using UnityEngine;

GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
cameraObject.AddComponent<Camera>();
FloorController floor = new GameObject("Floor").AddComponent<FloorController>();
GameObject playerObject = new GameObject("Player") { tag = "Player" };
PlayerController player = playerObject.AddComponent<PlayerController>();
// This collider's tag property reads the Player tag from the object it sits on.
Collider playerCollider = playerObject.AddComponent<Collider>();
new GameObject("GameUI").AddComponent<GameUIController>();
new GameObject("PlugInManager").AddComponent<PlugInManager>();

// No engine loop runs here, so Start and each Update are sent by hand.
floor.SendMessage("Start");
foreach (Vector3 cameraPosition in new[] { new Vector3(3, 5, 10), new Vector3(-2, 8, 25) })
{
	cameraObject.transform.position = cameraPosition;
	floor.SendMessage("Update");
	Vector3 floorPosition = floor.transform.position;
	Console.WriteLine("Camera at ({0}, {1}, {2}), floor at ({3}, {4}, {5})", cameraPosition.x, cameraPosition.y, cameraPosition.z, floorPosition.x, floorPosition.y, floorPosition.z);
}

player._playerState = PlayerController.PlayerState.Jumping;
floor.SendMessage("OnTriggerEnter", playerCollider);
Console.WriteLine("Jumping player hits the floor before the tutorial is clear: " + player._playerState);
// GetIsTutorialClear reads a missing value as not clear, so the first trigger above ran before the
// tutorial counted as clear.
PlayerPrefs.SetInt("IsTutorialClear", 1);
// The first trigger changed the state, so it is set to Jumping again before the second one.
player._playerState = PlayerController.PlayerState.Jumping;
floor.SendMessage("OnTriggerEnter", playerCollider);
Console.WriteLine("Jumping player hits the floor after the tutorial is clear: " + player._playerState);

floor.SendMessage("OnTriggerEnter", new GameObject("Monster") { tag = "MonsterRagdoll" }.AddComponent<Collider>());
Console.WriteLine("DroptheCorpse progress: " + GameUIController._sharedInstance._questUICtrl._questProgress[GameManager.QuestType.DroptheCorpse]);

Console.WriteLine("Now: " + DateTime.Now);
PlayerPrefs.SetInt("FreeChestGetCount", 2);
LocalNotificationManager notifications = LocalNotificationManager.GetSharedInstance();
notifications.RegistFreeChestNotification(DateTime.Now.AddHours(4));
notifications.RegistGreatChestQuestNotification(DateTime.Now.AddHours(6));
notifications.RegistDungeonOpenNotification();
notifications.RegistMissyouNotification();
notifications.RegistTimeTrialEventNotification();
notifications.RegistTimeTrialRewardNotification();
notifications.RemoveTimeTrialRewardPush();

// GetIsPushNotificationOn reads a missing value as on, so only saving 0 turns reminders off.
PlayerPrefs.SetInt("IsPushNotificationOn", 0);
Console.WriteLine("Push notifications saved off, free chest reminder registered again:");
notifications.RegistFreeChestNotification(DateTime.Now.AddHours(4));
Console.WriteLine("Done.");
