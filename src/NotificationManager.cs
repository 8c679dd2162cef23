/*
 * Keeps a PlayerPrefs flag named Notif: CreateNotification sets it to 1 if it is not already 1,
 * and DeleteLocalNotifications sets it to 0.
 */
using System;
using UnityEngine;

public class NotificationManager : MonoBehaviour {

	public DatabaseManager DM;
	public TranslateExerciseManager TEM;
	public ELANNotification AndroidNotification;

	void Start () {
		
	}

	public void CreateNotification(){
		if(PlayerPrefs.GetInt("Notif") != 1){
			PlayerPrefs.SetInt("Notif", 1);
		}
	}

	public void DeleteLocalNotifications(){
		PlayerPrefs.SetInt("Notif", 0);
	}

	void CreatePushNotification(string title, string message, DateTime fireDate, string keyValue){


	}
}
