/*
 * Fetches the logged-in user's Facebook profile and friend list through the Graph API and copies
 * them into FBUserManager. Start initializes the SDK with the app id from gPTBuffer and, if a
 * session already exists, calls FB_me after one second; FB_me logs in first when needed, and a
 * successful profile response chains FB_friends. Each Graph handler sets the shared
 * callbackEventID before passing its result to mgrResultLoggerToUILabel.logObject. The public
 * CallBackFromResultLogger methods then read callbackEventID and hashTableName to decide whether
 * an incoming key/value pair fills myInfo (1) or builds a friend record (2). Posting, app-request
 * invites and a timed auto-login sequence are exposed to other objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class FacebookAddressManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so the most recently awakened instance is the one other objects reach.
	/// </summary>
	public static FacebookAddressManager Instance;
	
	/// <summary>
	/// Name of the nested table the incoming fields belong to; CallBackFromResultLogger uses
	/// "hometown" for hometown fields and empty for top-level profile fields, and ignores fields
	/// under any other name.
	/// </summary>
	private string hashTableName = string.Empty;
	public UILabel ulDebugMessage;
	
	/// <summary>
	/// Overwritten in Start with gPTBuffer.FacebookAppId before FB.Init reads it.
	/// </summary>
	private string facebook_APP_ID = "YOUR_FACEBOOK_APP_ID";
	
	public string completeUrl;
	
	/// <summary>
	/// Routes CallBackFromResultLogger: 1 after a profile response, 2 after a friends response, 0
	/// after a post response, which matches neither branch.
	/// </summary>
	private int callbackEventID;
	
	/// <summary>
	/// Running index passed to AddFriend; it restarts at 0 on each friends response, so the first
	/// friend added gets 1.
	/// </summary>
	private int friend_count;
	/// <summary>
	/// These three fields hold one friend record while its keys arrive in separate callbacks.
	/// </summary>
	private string friend_id = string.Empty;
	private string friend_name = string.Empty;
	private string friend_picture_url = string.Empty;
	
    public delegate void OnReceivedFriendsInfo();
	/// <summary>
	/// Raised by friendsCompletionHandler after logObject returns for the friends result.
	/// </summary>
	public event OnReceivedFriendsInfo onReceivedFriendsInfo;
	
	
	// external requests
	private bool bShowSuccessMessage;
	
	public delegate void OnApprequestFriends();
	public event OnApprequestFriends onApprequestFriends;	
	
	/// <summary>
	/// Target object and method name for a single SendMessage after a successful login; both are
	/// cleared once it fires.
	/// </summary>
	private GameObject objAfterLoginFunc;
	private string szAfterLoginFunc = string.Empty;
	
	
	#region Mono Methods
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start()
	{
		// Routes the result logger's output to the label assigned in the inspector.
		mgrResultLoggerToUILabel.ulMsg = ulDebugMessage;
		friend_count = 0;
		friend_id = string.Empty;
		friend_name = string.Empty;
		friend_picture_url = string.Empty;
		
		// Must run before FB_initialize, because FB.Init reads facebook_APP_ID.
		facebook_APP_ID = gPTBuffer.FacebookAppId;
		
		FB_initialize();
		
		if(FB_isValid())
		{
			// Invoke finds FB_me by name, so renaming that method silently breaks this call.
			Invoke("FB_me", 1f);
		}
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
		
	}
	
	#endregion
	
	#region FBLogin
	// DO NOT CALL LOGIN WHEN APP STARTS - called from fb connection
	void facebookLogin()
	{
		// Runs from the FB_login callback when FB.IsLoggedIn is true, so the profile request (and
		// the chained friends request) starts right after login.
		Debug.Log("Successfully logged in to Facebook");
		FB_me();
		
		// Cleared after sending so a later login does not repeat the call.
		if(objAfterLoginFunc != null && szAfterLoginFunc.Length > 0)
		{
			objAfterLoginFunc.SendMessage(szAfterLoginFunc);
			objAfterLoginFunc = null;
			szAfterLoginFunc = string.Empty;
		}
		
		if(bShowSuccessMessage)
		{
			bShowSuccessMessage = false;
		}
	}
	
	
	/// <summary>
	/// Receives result.Error from the FB_login callback when no session exists after login.
	/// </summary>
	void facebookLoginFailed(string error)
	{
		Debug.Log("Facebook login failed: " + error);	
		bShowSuccessMessage = false;
	}
	
	
	void facebookDidLogoutEvent()
	{
		Debug.Log("facebookDidLogoutEvent");			
	}
	
	
	// Fires when facebook token is extended
	void facebookDidExtendTokenEvent( DateTime newExpiry )
	{
		Debug.Log("facebookDidExtendTokenEvent: " + newExpiry);		
	}
	
	
	// session was invaladated
	void facebookSessionInvalidatedEvent()
	{
		Debug.Log("facebookSessionInvalidatedEvent");		
	}
	#endregion
	
	#region FBDialog


	void facebokDialogCompleted()
	{
		Debug.Log("facebokDialogCompleted");
		bShowSuccessMessage = false;
	}
	
	
	void facebookDialogCompletedWithUrl(string url)
	{
		Debug.Log("facebookDialogCompletedWithUrl: " + url);		
		
		bool bError = false;	// error_code
		if( url.Contains("error_code"))
		{
		 	bError = true;
		}
		
		bShowSuccessMessage = false;
	}
	
	
	void facebookDialogDidntComplete()
	{
		Debug.Log("facebookDialogDidntComplete");		
		bShowSuccessMessage = false;
	}
	
	
	void facebookDialogFailed(string error)
	{
		Debug.Log("facebookDialogFailed: " + error);		
	}	
	
	
	void facebookReceivedCustomRequest( object obj )
	{
		Debug.Log("facebookReceivedCustomRequest");		
	}
	
	
	void facebookCustomRequestFailed(string error)
	{
		Debug.Log("facebookCustomRequestFailed failed: " + error);	
	}
	
	
	void facebookComposerCompletedEvent(bool didSucceed)
	{
		Debug.Log("facebookComposerCompletedEvent did succeed: " +didSucceed);
	}	
	#endregion
	
	#region FBGraph
	/// <summary>
	/// Profile response. myInfo is reset before logging because CallBackFromResultLogger only
	/// writes fields whose Length is 0; the friends request starts only on success, and an error
	/// only logs.
	/// </summary>
	void completionHandler( string error, object result)
	{
		if(error != null)
		{
			Debug.Log("completionHandler : error# " + error);
		}
		else
		{
			callbackEventID = 1;
			
			FBUserManager.Instance.ResetMyInfo();	
			mgrResultLoggerToUILabel.logObject(result);
			FB_friends();	
		}
	}

	/// <summary>
	/// Friends response: the partial record and FBUserManager's friend list are cleared before
	/// logging, so each response rebuilds the list from index 1.
	/// </summary>
	void friendsCompletionHandler( string error, object result)
	{
		if(error != null)
		{
			Debug.Log("completionHandler : error# " + error);
		}
		else
		{
			callbackEventID = 2;
			
			friend_count = 0;
			friend_id = string.Empty;
			friend_name = string.Empty;
			friend_picture_url = string.Empty;
			
			ResetFriends();
				
			mgrResultLoggerToUILabel.logObject(result);
			if(onReceivedFriendsInfo != null)
				onReceivedFriendsInfo();
		}
	}
	
	
	/// <summary>
	/// Stores the name of the nested table whose fields come next; an empty name means top-level
	/// profile fields.
	/// </summary>
	public void CallBackFromResultLoggerHashtable(string name)
	{
		hashTableName = name;
	}

	/// <summary>
	/// Each myInfo field is written only while it is empty, so the first value for a key wins and
	/// later duplicates are ignored.
	/// </summary>
	public void CallBackFromResultLogger(string key, string Value)
	{
		if(callbackEventID == 1)		// myInfo
		{
			// Both hometown and the top level carry "id" and "name" keys; hashTableName keeps
			// hometown values out of the user's own id and name.
			if(hashTableName.Equals("hometown"))
			{
				if(key.Equals("id"))
				{
					if(FBUserManager.myInfo.hometown_id.Length == 0) FBUserManager.myInfo.hometown_id = Value;
				}
				else if(key.Equals("name"))
				{
					if(FBUserManager.myInfo.hometown_name.Length == 0) FBUserManager.myInfo.hometown_name = Value;
				}
			}
			else if(hashTableName.Length == 0)
			{
				if(key.Equals("last_name"))
				{
					if(FBUserManager.myInfo.last_name.Length == 0) FBUserManager.myInfo.last_name = Value;
				}
				else if(key.Equals("username"))
				{
					if(FBUserManager.myInfo.username.Length == 0) FBUserManager.myInfo.username = Value;
				}
				else if(key.Equals("verified"))
				{
					if(FBUserManager.myInfo.verified.Length == 0) FBUserManager.myInfo.verified = Value;
				}
				else if(key.Equals("name"))
				{
					if(FBUserManager.myInfo.name.Length == 0) FBUserManager.myInfo.name = Value;
				}
				else if(key.Equals("timezone"))
				{
					if(FBUserManager.myInfo.timezone.Length == 0) FBUserManager.myInfo.timezone = Value;
				}
				else if(key.Equals("birthday"))
				{
					if(FBUserManager.myInfo.birthday.Length == 0) FBUserManager.myInfo.birthday = Value;
				}
				else if(key.Equals("locale"))
				{
					if(FBUserManager.myInfo.locale.Length == 0) FBUserManager.myInfo.locale = Value;
				}
				else if(key.Equals("update_time"))
				{
					if(FBUserManager.myInfo.update_time.Length == 0) FBUserManager.myInfo.update_time = Value;
				}
				else if(key.Equals("id"))
				{
					// actionMode is set to 1 only when the id is first stored.
					if(FBUserManager.myInfo.id.Length == 0)
					{
						FBUserManager.myInfo.id = Value;				
						FBUserManager.myInfo.actionMode = 1;
					}
				}
				else if(key.Equals("link"))
				{
					if(FBUserManager.myInfo.link.Length == 0) FBUserManager.myInfo.link = Value;
				}
				else if(key.Equals("email"))
				{
					if(FBUserManager.myInfo.email.Length == 0) FBUserManager.myInfo.email = Value;
				}
				else if(key.Equals("gender"))
				{
					if(FBUserManager.myInfo.gender.Length == 0) FBUserManager.myInfo.gender = Value;
				}
			}
		}
		else if(callbackEventID == 2)		// myFriends
		{
			// Keys other than id, name and url are ignored.
			if(key.Equals("id"))
				friend_id = Value;
			else if(key.Equals("name"))
				friend_name = Value;
			else if(key.Equals("url"))
				friend_picture_url = Value;
				
			// 다음 레코드로 넘어갔다. ResultLoggerUILabel에 넘겨진 값 전체를 처리해 주어야 한다. 그래서 이전 레코드가 처리되었다는 것은 id가 바뀐 의미
			if(friend_id.Length > 0 && friend_name.Length > 0)
			{
				friend_count++;
				FBUserManager.Instance.AddFriend(friend_count,friend_id,friend_name, friend_picture_url);
				
				friend_id = string.Empty;
				friend_name = string.Empty;
				friend_picture_url = string.Empty;	
			}					
		}
	}
	
	
	void ResetFriends()
	{
		FBUserManager.Instance.ResetFriends();	
	}	
		
	
	/// <summary>
	/// Sets callbackEventID to 0 so the logged post result is not copied into myInfo or the friend
	/// list.
	/// </summary>
	void postMessageHandler( string error, object result)
	{
		if(error != null)
		{
			SetDebugMessage("postMessageHandler : error# " + error);
		}
		else
		{
			callbackEventID = 0;
			
			SetDebugMessage("postMessageHandler : OK");
			mgrResultLoggerToUILabel.logObject(result);
		}
	}
	
	
	/// <summary>
	/// With no session this starts a login and returns; the profile is then requested from
	/// facebookLogin once login succeeds.
	/// </summary>
	void FB_me()
	{
		if(FB_isValid() == false)
		{
			FB_login();
			return;
		}
		
		Debug.Log("request me info...");	
		FB.API("/me", Facebook.HttpMethod.GET, FBJsonCallback.To(completionHandler));
	}
	
	/// <summary>
	/// Has no session check of its own; callers check FB_isValid first.
	/// </summary>
	void FB_friends()
	{
		Debug.Log("request friends info...");	
		FB.API("/me/friends", Facebook.HttpMethod.GET, FBJsonCallback.To(friendsCompletionHandler));
	}	


	void FB_initialize()
	{
		FB.Init(null, facebook_APP_ID);
	}
	
	
	void FB_login()
	{
		Debug.Log("connect for login ...");
			
		if(FB_isValid())
		{
			Debug.Log("Already login ...");
			return;
		}
		// Asks for the "email" permission; the callback sends control to facebookLogin or
		// facebookLoginFailed depending on FB.IsLoggedIn.
		FB.Login("email", delegate(FBResult result) { if(FB.IsLoggedIn) facebookLogin(); else facebookLoginFailed(result.Error); });
	}
	
	
	void FB_logout()
	{
		FB.Logout();
		facebookDidLogoutEvent();
	}
	
	
	void FB_GetSessioToken()
	{
	}	
	
	/// <summary>
	/// Logs the session state on every call, including each call from isFBLoggedIn and
	/// Start_Step_1.
	/// </summary>
	bool FB_isValid()
	{
		bool bVaild = FB.IsLoggedIn;
		SetDebugMessage("Is session valid?: " + bVaild);	
		
		return bVaild;
	}
	
	
	/// <summary>
	/// Sends nothing when logged out or when the message is null or empty.
	/// </summary>
	void FB_post_message(string msg)
	{
		if(FB_isValid() == false)
		{
			SetDebugMessage("Please login...");
			return;	
		}
		
		if(msg == null || msg.Length <= 0)
			return;
		
		SetDebugMessage("send message...");	
		FB.API("/me/feed", Facebook.HttpMethod.POST, FBJsonCallback.To(postMessageHandler), new Dictionary<string, string>() { { "message", msg } });
	}
	
	
	/// <summary>
	/// toID is read with Length, so it must be non-null; SendInviteMessage checks for null before
	/// calling.
	/// </summary>
	void FB_invite_message(string toID, string msg)
	{
		if(FB_isValid() == false)
		{
			SetDebugMessage("Please login...");
			return;	
		}
		
		if(msg == null || msg.Length <= 0)
			return;
		
		if(toID.Length <= 0)
		{
			SetDebugMessage("Please choice friend...");
			return;
		}
		
		SetDebugMessage("send message...");	
		
		Dictionary<string, string> parameterBuilder = new Dictionary<string, string>();
		parameterBuilder.Add("to", toID);
		parameterBuilder.Add("message", msg);
		// toID is a comma-separated list, so "11,22" becomes two recipients, {"11","22"}.
		FB.AppRequest(msg, toID.Split(','), null, null, null, "", "", null);
	}	
	#endregion
	
	#region External Request
	/// <summary>
	/// AniTickMgr calls Start_Step_1 by name after 0.1 s with id 0.
	/// </summary>
	public void AutoCheckForLogin()
	{
		AniTickMgr.Instance.UTIL_TimeCallBack(this.gameObject, "Start_Step_1", 0, 0.1f);
	}
	
	public void Req_OnlyFacebookLogin() {
	}
	
	public void Req_LoginAndCaseShare() {
	}
	
	public bool isFBLoggedIn()
	{
		return FB_isValid();
	}
	
	/// <summary>
	/// When logged in and the profile is visible, friends are fetched only if none are stored; when
	/// the profile is not visible, FB_me also brings the friends. When logged out, login is tried
	/// 0.1 s later through Start_Step_2.
	/// </summary>
	void Start_Step_1(int id)
	{
		Debug.Log("Start_Step_1:" + id);
		if(FB_isValid())
		{
			if(FBUserManager.Instance.isVisiableMyInfo())
			{
				if(FBUserManager.Instance.GetFriendCount() == 0)
				{
					FB_friends();
				}
			}
			else
			{
				FB_me();
			}
		}
		else
		{
			AniTickMgr.Instance.UTIL_TimeCallBack(this.gameObject, "Start_Step_2", 0, 0.1f);
		}
	}
	
	
	void Start_Step_2(int id)
	{
		Debug.Log("Start_Step_2:" + id );
		FB_login();
	}
	
	/// <summary>
	/// Writes to the Unity log only; ulDebugMessage is not touched here.
	/// </summary>
	public void SetDebugMessage(string msg)
	{
		Debug.Log(msg);	
	}
	
	/// <summary>
	/// Empty input only adds a log line, since FB_post_message also rejects it.
	/// </summary>
	void SendPostMessage(string msg)
	{
		if(msg != null && msg.Length > 0)
			FB_post_message(msg);
		else
		 	SetDebugMessage("SendPostMessage, #ERROR msg != null && msg.Length > 0 ");
	}
	
	/// <summary>
	/// Guards against null before FB_invite_message reads toID.Length; empty strings pass through
	/// and are rejected there.
	/// </summary>
	public void SendInviteMessage(string toIDs, string msg)
	{
		if(toIDs == null || msg == null)
		{
			SetDebugMessage("SendInviteMessage, #ERROR toIDs == null || msg == null");
			return;
		}
		
		FB_invite_message(toIDs, msg);
	}
	#endregion
}
