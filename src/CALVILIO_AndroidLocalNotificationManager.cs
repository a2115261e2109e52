/*
 * Schedules, pauses, resumes and cancels local notifications by calling static methods of a Java
 * helper class through Unity's Android bridge. One lazily created instance caches the current
 * Android activity. Each method builds a fresh AndroidJavaClass for the helper and passes that
 * activity, with the activity class name, to one named static method.
 */
using UnityEngine;


public class CALVILIO_AndroidLocalNotificationManager
{
	const string ActivityName = "com.unity3d.player.UnityPlayerActivity";
	const string ClassName = "com.zensafen.an.androidlocalnotification.AndroidNotification";
	const string Game_Notification_FunctionName = "setGameNotification";
	const string Life_Notification_FunctionName = "setLifeNotification";
	const string Cancel_Notification_FunctionName = "cancelAll_Notification";
	const string NotificationPause_FunctionName = "onNotificationPause";
	const string NotificationResume_FunctionName = "onNotificationResume";
	const string Cancel_LifeNotification_FunctionName = "cancel_Life_Notification";
	AndroidJavaObject jo;
	static CALVILIO_AndroidLocalNotificationManager pCALVILIO_LocalNotify;
	
	public  CALVILIO_AndroidLocalNotificationManager()
	{
		// Looked up once here and reused by every call below.
		jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
	
	/// <summary>
	/// The first call creates the instance; later calls return the same one.
	/// </summary>
	public static CALVILIO_AndroidLocalNotificationManager getInstance()
	{
		if (pCALVILIO_LocalNotify == null)
			pCALVILIO_LocalNotify = new CALVILIO_AndroidLocalNotificationManager();       
		
		return pCALVILIO_LocalNotify;
	}
	
	public void setGameNotification(int firstAlarm_Interval,int secondAlarm_Interval,int repeatAlarm_Interval)
	{
		// The cancel-all call always reaches the helper before the new schedule.
		cancelAllNotification ();
		new AndroidJavaClass (ClassName).CallStatic (Game_Notification_FunctionName, jo, ActivityName,firstAlarm_Interval,secondAlarm_Interval,repeatAlarm_Interval);
	}
	
	public void onPause()
	{
		new AndroidJavaClass (ClassName).CallStatic (NotificationPause_FunctionName, jo, ActivityName);
	}
	
	public void onResume()
	{
		new AndroidJavaClass (ClassName).CallStatic (NotificationResume_FunctionName, jo, ActivityName);
	}
	
	public void setLifeNotification(long delayInSeconds)
	{
		// Seconds become milliseconds here, so 300 s is sent as 300000; unlike the other calls,
		// the activity name comes after the delay.
		new AndroidJavaClass (ClassName).CallStatic (Life_Notification_FunctionName,jo,(delayInSeconds*1000),ActivityName);
	}
	
	public void cancelAllNotification()
	{
		new AndroidJavaClass (ClassName).CallStatic (Cancel_Notification_FunctionName, jo, ActivityName);
	}
	
	public void cancelLifeNotification()
	{
		new AndroidJavaClass (ClassName).CallStatic (Cancel_LifeNotification_FunctionName, jo, ActivityName);
	}
	

}
