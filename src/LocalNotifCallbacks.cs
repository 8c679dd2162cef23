using UnityEngine;

/// <summary>
/// Receives local-notification callbacks by method name. Both handlers do nothing.
/// </summary>
public class LocalNotifCallbacks : MonoBehaviour
{
	public DatabaseManager DM;
	public MainManager MM;
	public AnimationManager AM;


	// Callback from shcheduling a local notification
	void OnSetLocalNotification ()
	{
		//You don't have to do anything in here.
	}
	// Callback for local notification that has been fired
	void OnLocalNotificationFired (string id)
	{

	}
}
