// The host example's Android device: what the device does when the bridge (JavaCallTest) calls the
// activity's Java methods, from the data the run supplies. Install() sets AndroidJavaObject.Answers;
// each answer calls the bridge object back as the device does (UnitySendMessage, at the next frame).
// runSMS sends the text on to SmsCenter, as the carrier does. The other Java methods (openWebClient,
// closeWebClient, openWeb, ShowWeb, cookieReset, runEMAIL, runCALLING) are only recorded: the device
// shows the page, or opens its app with the text.
// A page open in the web view calls back CallFromJS or callCloseFromWeb when the user finishes there:
// the Player's `device` command, or a test, does that.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Device
{
	/// <summary>The registration id that registGCM hands back; empty: the registration fails.</summary>
	public string PushId = string.Empty;

	/// <summary>The packages installed: startApplication starts these and answers "N" for the others.</summary>
	public readonly List<string> InstalledApps = new List<string>();

	/// <summary>The picture's file that the album and the camera hand back; empty: the user backs out.</summary>
	public string Picture = string.Empty;

	/// <summary>The contacts as GetContactDatas hands them back, one message each ("#N:name#P:number").</summary>
	public readonly List<string> Contacts = new List<string>();

	/// <summary>Where the texts sent by SMS go (the in-process server stand-in's ReceiveSms); null: nowhere.</summary>
	public Action<string> SmsCenter;

	public void Install()
	{
		AndroidJavaObject.Answers["callTest"] = a => Send("AndroidLog", (string)a[0]);
		AndroidJavaObject.Answers["registGCM"] = a =>
		{
			if (PushId.Length > 0)
				Send("PushRegistered", PushId);
			else
				Send("PushRegError", "SERVICE_NOT_AVAILABLE");
		};
		AndroidJavaObject.Answers["unregistGCM"] = a => Send("PushUnRegistered", PushId);
		AndroidJavaObject.Answers["startApplication"] = a => Send("callAppOpenResult", InstalledApps.Contains((string)a[0]) ? "Y" : "N");
		AndroidJavaObject.Answers["GetPictureUri"] = a =>
		{
			if (Picture.Length > 0)
				Send("SetPicturePath", "file://" + Picture);
		};
		AndroidJavaObject.Answers["doTakePhotoAction"] = a =>
		{
			if (Picture.Length > 0)
			{
				Send("PickedCamera", "file://" + Picture);
				Send("SetPicturePath", "file://" + Picture);
			}
		};
		AndroidJavaObject.Answers["runSMS"] = a =>
		{
			if (SmsCenter != null)
				SmsCenter((string)a[0]);
		};
		// The callback is the method named in the call.
		AndroidJavaObject.Answers["GetContactDatas"] = a =>
		{
			foreach (string contact in Contacts)
				Send((string)a[0], contact);
		};
	}

	// The Player names the bridge object "JavaCallTest", the name the device calls back.
	static void Send(string method, string message)
	{
		AndroidJavaObject.UnitySendMessage("JavaCallTest", method, message);
	}
}
