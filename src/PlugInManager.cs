/*
 * Wraps one Android Java object, created in Awake, and forwards register and remove requests to it
 * by method name with their arguments unchanged. Awake has to run before either method, since both
 * call through that object.
 */
using UnityEngine;

/// <summary>
/// The game's bridge to its Android local notification plugin.
/// </summary>
public class PlugInManager : MonoBehaviour
{
	public static PlugInManager _sharedInstance;

	AndroidJavaObject _localNotificationPlugin;

	void Awake ()
	{
		_sharedInstance = this;
		_localNotificationPlugin = new AndroidJavaObject("LocalNotificationPlugin");
	}

	public void RegistAndroidLocalNotification(string id, string scheduleTime, string title, string message, string fireDate)
	{
		_localNotificationPlugin.Call("RegistLocalNotification", id, scheduleTime, title, message, fireDate);
	}

	public void AndroidRemoveLocalNotification(string id)
	{
		_localNotificationPlugin.Call("RemoveLocalNotification", id);
	}
}
