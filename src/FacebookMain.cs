/*
 * Runs a Facebook demo screen built on NGUI. On start it asks the Android side for phone contacts,
 * initializes the Facebook SDK and logs in if needed. It then loads the user's own profile and,
 * after that, the friend list. Graph API results go to ResultLoggerToUILabel.logObject, and the
 * key/value pairs handled by CallBackFromResultLogger are routed by callbackEventID into either
 * FBUserManager.myInfo or new friend rows. Friend rows and phone contact rows come from the same
 * prefab under two UIGrids, and selectFriendID holds the single recipient of app invites sent from
 * the NGUI buttons.
 */
using UnityEngine;

public class FacebookMain : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other objects can reach this component from their Start onward; a second
	/// instance would replace the first.
	/// </summary>
	public static FacebookMain Instance;

	// UI Handling.
	public GameObject		pfFriendItem;
	
	public UIGrid			upFriends;		// Facebook 친구 목록
	public UIGrid			upPhoneBooks;	// 스마트폰 연락처 목록

	public UITexture 		utMyPhoto;		// 내 사진
	
	public UILabel			ulMyName;		// 내 이름
	public UILabel			ulMessage;		// 결과 출력용 텍스트 Label.
	public UILabel			ulDebug;		// 디버그 출력용 텍스트 Label.
	
	public UIInput			uiPostMsg;		// 포스팅 메시지.
	public UIInput			uiInviteMsg;	// 초대 메시지.

	/// <summary>
	/// Selects how CallBackFromResultLogger reads incoming pairs: 1 fills my profile, 2 builds
	/// friend rows, and any other value, such as the 0 set after a feed post, makes it ignore them.
	/// </summary>
	private	int 		callbackEventID		= 0;
	/// <summary>
	/// friend_count through friend_picture_url collect one friend at a time while pairs arrive;
	/// they are cleared after each row is created and whenever a new friend list arrives.
	/// </summary>
	private int				friend_count 		;
	private string			friend_id 			;
	private string			friend_name 		;
	private string			friend_picture_url	;
	/// <summary>
	/// Name of the latest nested table reported by CallBackFromResultLoggerHashtable; while it is
	/// empty, profile pairs are read as top-level fields.
	/// </summary>
	private string			hashTableName		= string.Empty;

	/// <summary>
	/// Overwritten in Start from gPTBuffer.FacebookAppId before FB.Init reads it, so Start must
	/// keep that order.
	/// </summary>
	private string 			facebook_APP_ID		= "YOUR_FACEBOOK_APP_ID";
	/// <summary>
	/// Id of the friend that FB_invite_message sends to; friendsCompletionHandler clears it, the
	/// first friend row sets it, and OnSelectFriend changes it.
	/// </summary>
	private string			selectFriendID		= string.Empty;

	void Awake()
	{
		Instance	= this;
	}

	// Use this for initialization
	void Start()
	{
		ResultLoggerToUILabel.ulMsg	= ulMessage;
		SetDebugMessage( " " );
    	
		friend_count			= 0; 		
		friend_id 				= string.Empty; 		
		friend_name 			= string.Empty; 		
		friend_picture_url 		= string.Empty; 		

		// Subscribed before OnGetPhoneDB makes its request, so AddPhoneBook is already attached
		// when contact data is requested.
		JavaCallTest.Instance.OnCallBackPhoneBookDB += AddPhoneBook;
		OnGetPhoneDB();

		// The app id must be read before FB_initialize, which passes facebook_APP_ID to FB.Init.
		facebook_APP_ID		= gPTBuffer.FacebookAppId;
		
		FB_initialize();
		
		// 페이스북 연결 후 Login 유무를 확인하고, 
		// Login을 하지 않았다면 Login 후 Me 정보를 가져오자.
		AniTickMgr.Instance.UTIL_TimeCallBack( this.gameObject, "Start_Step_1", 0, 0.1f );
	}

	/// <summary>
	/// Runs 0.1 s after Start through AniTickMgr; a live session goes straight to the profile
	/// request, otherwise login is deferred another 0.1 s to Start_Step_2.
	/// </summary>
	void Start_Step_1( int id )
	{
		Debug.Log( "Start_Step_1:"+id );
		if( FB_isValid() )
		{
			FB_me();
		}else{
			// Login이 되어 있지 않다면... Login 하자.
	    	AniTickMgr.Instance.UTIL_TimeCallBack( this.gameObject, "Start_Step_2", 0, 0.1f );
		}
	}
	
	void Start_Step_2( int id )
	{
		Debug.Log( "Start_Step_2:"+id );
		FB_login();
	}
	
	void OnEnable()
	{	
	}
	
	void OnDisable()
	{
	}

	#region Facebook Event Handlers
	
	/// <summary>
	/// Login success chains into FB_me, which loads the profile and then the friend list; the other
	/// handlers in this region only show their event on the message label.
	/// </summary>
	void facebookLogin()
	{
		SetMessage( "Successfully logged in to Facebook" );

		// 페이스북에 있는 내 정보를 가져오자.
		FB_me();
	}
	
	
	void facebookLoginFailed( string error )
	{
		SetMessage( "Facebook login failed: " + error );
	}
	
	
	void facebookDidLogoutEvent()
	{
		SetMessage( "facebookDidLogoutEvent" );
	}
	
	
	void facebookDidExtendTokenEvent( System.DateTime newExpiry )
	{
		SetMessage( "facebookDidExtendTokenEvent: " + newExpiry );
	}
	
	
	void facebookSessionInvalidatedEvent()
	{
		SetMessage( "facebookSessionInvalidatedEvent" );
	}
	
	
	void facebokDialogCompleted()
	{
		SetMessage( "facebokDialogCompleted" );
	}
	
	
	void facebookDialogCompletedWithUrl( string url )
	{
		SetMessage( "facebookDialogCompletedWithUrl: " + url );
	}
	
	
	void facebookDialogDidntComplete()
	{
		SetMessage( "facebookDialogDidntComplete" );
	}
	
	
	void facebookDialogFailed( string error )
	{
		SetMessage( "facebookDialogFailed: " + error );
	}
	
	
	void facebookReceivedCustomRequest( object obj )
	{
		SetMessage( "facebookReceivedCustomRequest" );
	}

	
	void facebookCustomRequestFailed( string error )
	{
		SetMessage("facebookCustomRequestFailed failed: " + error );
	}

	void facebookComposerCompletedEvent( bool didSucceed )
	{
		SetMessage("facebookComposerCompletedEvent did succeed: " + didSucceed );
	}
	#endregion

	#region Facebook Event Call 
	
	
	public void SetMessage( string msg )
	{
		ulMessage.text = msg;
	}
	
	/// <summary>
	/// Appends on a new line instead of replacing the text as SetMessage does.
	/// </summary>
	public void AddMessage( string msg )
	{
		ulMessage.text += "\n" + msg;
	}
	public void SetDebugMessage( string msg )
	{
		ulDebug.text = msg;
	}
	
	public void AddDebugMessage( string msg )
	{
		ulDebug.text += "\n" + msg;
	}
	
	/// <summary>
	/// Handles the /me response. On error it shows the error and stops, so the friend list is not
	/// requested. Otherwise callbackEventID becomes 1 and myInfo is reset before the result is
	/// logged, which makes CallBackFromResultLogger treat the pairs as profile fields and lets each
	/// empty field take its first value; FB_friends is called only after the profile has been
	/// logged.
	/// </summary>
	void completionHandler( string error, object result )
	{
		if (error != null) 
		{
			SetMessage( "completionHandler : error# "+ error );
			return;
		}
			
		callbackEventID	= 1;
		
		SetDebugMessage( " " );
		
		// 내 정보 결과 초기화.
		FBUserManager.Instance.ResetMyInfo();
		
		// 상세 정보 출력하자.
		ResultLoggerToUILabel.logObject( result );

		// 나의 친구 정보 가져오기.
		FB_friends();
	}

	/// <summary>
	/// On error the current friend rows are kept. On success the collectors, the invite target and
	/// the old rows are all cleared before logging, so rows from an earlier response never mix with
	/// the new list and friend_count restarts from 1.
	/// </summary>
	void friendsCompletionHandler( string error, object result )
	{
		if (error != null) 
		{
			SetMessage( "completionHandler : error# "+ error );
		}else{
			callbackEventID	= 2;
			
			SetDebugMessage( " " );

			friend_count			= 0; 		
			friend_id 				= string.Empty; 		
			friend_name 			= string.Empty; 		
			friend_picture_url 		= string.Empty; 		

			selectFriendID			= string.Empty;
				
			// 기존 친구 리스트 초기화.
			ResetFriends();
			
			//결과 출력.
			ResultLoggerToUILabel.logObject( result );
		}
	}
	
	// Hashtable을 받았을 때에 대한 처리.
	public void CallBackFromResultLoggerHashtable( string name )
	{
		hashTableName		= name;
	}
	
	
	
	// key/value 값을 받았을 때에 대한 처리.
	public void CallBackFromResultLogger( string key, string Value )
	{
		// 내 정보를 가져온 경우.
		if( callbackEventID == 1 )
		{
			// Pairs inside the hometown table fill only hometown_id and hometown_name, pairs from
			// any other nested table are ignored, and top-level fields are taken only while
			// hashTableName is empty.
			if( hashTableName.Equals("hometown") )
			{
				if( key.Equals("id") )
				{
					// Each field keeps the first value it receives after ResetMyInfo; a later pair
					// with the same key fails the Length check and is ignored.
					if( FBUserManager.myInfo.hometown_id.Length == 0 )
					{
						FBUserManager.myInfo.hometown_id	= Value;
					}
				}else if( key.Equals("name") )
				{
					if( FBUserManager.myInfo.hometown_name.Length == 0 )
					{
						FBUserManager.myInfo.hometown_name	= Value;
					}	
				}
				
			// 메인 쪽에서 뽑은 값.
			}else if( hashTableName.Length == 0 ){

				if( key.Equals("last_name") )
				{
					if( FBUserManager.myInfo.last_name.Length == 0 )
					{
						FBUserManager.myInfo.last_name	= Value;
					}	
				}else if( key.Equals("username") )
				{
					if( FBUserManager.myInfo.username.Length == 0 )
					{
						FBUserManager.myInfo.username	= Value;
					}			
				}else if( key.Equals("verified") )
				{
					if( FBUserManager.myInfo.verified.Length == 0 )
					{
						FBUserManager.myInfo.verified	= Value;
					}			
				}else if( key.Equals("name") )
				{
					if( FBUserManager.myInfo.name.Length == 0 )
					{
						FBUserManager.myInfo.name	= Value;
						// The name is also shown on the screen label right away.
						ulMyName.text				= Value;
					}
				}else if( key.Equals("timezone") )
				{
					if( FBUserManager.myInfo.timezone.Length == 0 )
					{
						FBUserManager.myInfo.timezone	= Value;
					}

				}else if( key.Equals("birthday") )
				{
					if( FBUserManager.myInfo.birthday.Length == 0 )
					{
						FBUserManager.myInfo.birthday	= Value;
					}

				}else if( key.Equals("locale") )
				{
					if( FBUserManager.myInfo.locale.Length == 0 )
					{
						FBUserManager.myInfo.locale	= Value;
					}
					
				}else if( key.Equals("update_time") )
				{
					if( FBUserManager.myInfo.update_time.Length == 0 )
					{
						FBUserManager.myInfo.update_time	= Value;
					}
				}else if( key.Equals("id") )
				{
					if( FBUserManager.myInfo.id.Length == 0 )
					{
						FBUserManager.myInfo.id					= Value;

						// The picture request is made as soon as the id arrives, because the
						// picture URL is built from it; the label passed is myInfo.name as it
						// stands at that moment.
						FBUserManager.myInfo.actionMode			= 1;

						FBPictureManager.Instance.reqPicture( 0, true, FBUserManager.myInfo.name, "https://graph.facebook.com/"+ Value +"/picture", utMyPhoto, 50f,50f);
					}
					
				}else if( key.Equals("link") )
				{
					if( FBUserManager.myInfo.link.Length == 0 )
					{
						FBUserManager.myInfo.link	= Value;
					}	
				}else if( key.Equals("email") )
				{
					if( FBUserManager.myInfo.email.Length == 0 )
					{
						FBUserManager.myInfo.email	= Value;
					}
				}else if( key.Equals("gender") )
				{
					if( FBUserManager.myInfo.gender.Length == 0 )
					{
						FBUserManager.myInfo.gender	= Value;
					}
				}
			}

		//내 친구 리스트를 가져온 경우.
		}else if( callbackEventID == 2 )
		{
			// Friend pairs may come in either order, and a row is created once both id and name
			// are non-empty. Example: name=Ann, url=p, id=10 creates row 1 with picture url p,
			// while a url arriving after its id and name stays behind for the next friend.
			if( key.Equals("id") )
			{
				friend_id	= Value;
			}else if( key.Equals("name") )
			{
				friend_name	= Value;	
			}else if( key.Equals("url") )
			{
				friend_picture_url	= Value;	
			}
			
			if( friend_id.Length > 0 && friend_name.Length > 0 )
			{
				friend_count++;
				
				// 리스트에 추가한다.
				FBUserManager.Instance.AddFriend( friend_count, friend_id, friend_name, friend_picture_url );

				// UI 반영
				GameObject 		go	= NGUITools.AddChild( upFriends.gameObject, pfFriendItem );
				UIButton 		btn	= go.gameObject.GetComponent<UIButton>();
				UIButtonMessage	msg	= go.gameObject.GetComponent<UIButtonMessage>();
				// Only the target is set here, so the method name called on click comes from the
				// prefab's UIButtonMessage, unlike phone rows, which set OnPhoneBookClick.
				msg.target			= this.gameObject;

				UILabel			ulName	= btn.transform.FindChild("NAME").GetComponent<UILabel>();
				UILabel			ulTel	= btn.transform.FindChild("TEL").GetComponent<UILabel>();
				UITexture		utPic	= btn.gameObject.GetComponentInChildren<UITexture>();

				ulName.text	= friend_name;
				// For friend rows the TEL label shows the Facebook id, for example "id : 10".
				ulTel.text	= "id : " + friend_id;
				

				// 그림 받아오자.
				FBPictureManager.Instance.reqPicture( 0, true, friend_name, "https://graph.facebook.com/"+ friend_id +"/picture", utPic, 50f,50f);

				upFriends.Reposition();

				// The first friend becomes the default invite target, so an invite can be sent
				// without a click.
				if( friend_count == 1 )
				{
					selectFriendID	= friend_id;
				}	
				
				// id, name and url are cleared, so the next id and name pair starts a new entry.
				friend_id 				= string.Empty; 		
				friend_name 			= string.Empty; 		
				friend_picture_url 		= string.Empty; 		
			}
		}
	}

	/// <summary>
	/// Rows are destroyed with DestroyImmediate, last first, so they are gone before Reposition
	/// lays out the grid; Destroy would leave them until the end of the frame. FBUserManager's
	/// friend data is cleared too, keeping it in step with the rows.
	/// </summary>
	void ResetFriends()
	{
		UIButton[] buttons = upFriends.gameObject.GetComponentsInChildren<UIButton>();
		
        int cnt = buttons.Length;
        for( int i = 0; i < cnt; i++ )
        {
            DestroyImmediate(buttons[cnt - 1 - i].gameObject);
        }

		upFriends.Reposition();

		// 친구 데이터 삭제.
		FBUserManager.Instance.ResetFriends();			
	}
	
	/// <summary>
	/// On error callbackEventID keeps its old value; on success it is set to 0 before logging, so
	/// CallBackFromResultLogger ignores the pairs of this result.
	/// </summary>
	void postMessageHandler( string error, object result )
	{
		if (error != null) 
		{
			SetDebugMessage( "postMessageHandler : error# "+ error );
			return;
		}
			
		callbackEventID	= 0;
		
		SetDebugMessage( "postMessageHandler : OK" );

		ResultLoggerToUILabel.logObject( result );
	}
	#endregion

	#region Facebook Button Event Call
	/// <summary>
	/// Falls back to FB_login when there is no session; a successful login calls FB_me again
	/// through facebookLogin.
	/// </summary>
	void FB_me()
	{
		if( FB_isValid() )
		{
			SetMessage( "request me info..." );
			FB.API( "/me", Facebook.HttpMethod.GET, FBJsonCallback.To( completionHandler ) );
		}else{
			// Login이 되어 있지 않다면... Login 하자.
			FB_login();
		}
	}
	
	
	void FB_friends()
	{
		SetMessage( "request friends info..." );
		FB.API( "/me/friends", Facebook.HttpMethod.GET, FBJsonCallback.To( friendsCompletionHandler ) );
	}
	
	
	void FB_initialize()
	{
		// No init callback is passed, so nothing waits for initialization; Start only delays the
		// login check by 0.1 s.
		FB.Init( null, facebook_APP_ID );
	}
	
	
	void FB_login()
	{
		SetMessage( "connect for login ..." );
		
		if( FB_isValid() )
		{
			SetMessage( "Already login ..." );
			return;
		}

		// Success is judged by FB.IsLoggedIn inside the callback, not by result.Error; only the
		// email permission is requested.
		FB.Login( "email", delegate( FBResult result ) { if( FB.IsLoggedIn ) facebookLogin(); else facebookLoginFailed( result.Error ); } );
	}

	void FB_logout()
	{
		FB.Logout();
		// The logout message is shown right after FB.Logout returns, without waiting for any
		// event.
		facebookDidLogoutEvent();
	}
	
	void FB_GetSessioToken()
	{
	}

	/// <summary>
	/// Also writes the answer to the debug line.
	/// </summary>
	bool FB_isValid()
	{
		bool	bResult	= FB.IsLoggedIn;
		ulDebug.text	= "Is session valid?: " + bResult;
		return bResult;
	}

	/// <summary>
	/// Needs a session and a non-empty message. Each failed check returns without calling the API,
	/// and only the missing session is reported. The text goes as the message parameter of a POST
	/// to /me/feed, answered by postMessageHandler.
	/// </summary>
	void FB_post_message( string msg )
	{
		// Login이 되어 있지 않다면... Login 하자.
		if( !FB_isValid() )
		{
			SetDebugMessage( "Please login..." );
			return;
		}
		
		if( msg == null )																	// ===>
		{
			return;
		}		
		
		if( msg.Length <= 0 )																// ===>
		{
			return;
		}
		
		SetDebugMessage( "send message..." );
		FB.API( "/me/feed", Facebook.HttpMethod.POST, FBJsonCallback.To( postMessageHandler ), new System.Collections.Generic.Dictionary<string, string>() { { "message", msg } } );
	}

	/// <summary>
	/// Same checks as FB_post_message plus a chosen friend. The request goes to the one id in
	/// selectFriendID, and a result without an error is shown through
	/// facebookDialogCompletedWithUrl with result.Text.
	/// </summary>
	void FB_invite_message( string msg )
	{
		// Login이 되어 있지 않다면... Login 하자.
		if( !FB_isValid() )
		{
			SetDebugMessage( "Please login..." );
			return;
		}
		
		if( msg == null )																	// ===>
		{
			return;
		}		
		
		if( msg.Length <= 0 )																// ===>
		{
			return;
		}
		
		if( selectFriendID.Length <= 0 )														// ===>
		{
			SetDebugMessage( "Please choice friend..." );
			return;
		}
		
		
		SetDebugMessage( "send message..." );
		FB.AppRequest( msg, new string[] { selectFriendID }, null, null, null, "", "", delegate( FBResult result ) { if( result.Error == null ) facebookDialogCompletedWithUrl( result.Text ); else facebookDialogFailed( result.Error ); } );
	}
	#endregion

	#region NGUI Button Event Call
	/// <summary>
	/// OnPostMsg and OnInviteMsg only guard against an empty input field; the login and recipient
	/// checks happen in the FB_ methods.
	/// </summary>
	void OnPostMsg()
	{
		if( uiPostMsg.text.Length > 0 )
		{
			FB_post_message( uiPostMsg.text );
		}else{
			SetDebugMessage( "input message.." );			
		}
	}

	void OnInviteMsg()
	{
		if( uiInviteMsg.text.Length > 0 )
		{
			FB_invite_message( uiInviteMsg.text );
		}else{
			SetDebugMessage( "input message.." );			
		}
	}

	/// <summary>
	/// The friend is looked up by the text of the first UILabel found under the button, so rows are
	/// matched by displayed name; if FBUserManager.Find returns null the current selection stays.
	/// </summary>
	void OnSelectFriend( GameObject obj )
	{
		UIButton		btn	= obj.gameObject.GetComponent<UIButton>();
		UILabel			ulName	= btn.gameObject.GetComponentInChildren<UILabel>();
		FBUserInfo		info	= FBUserManager.Instance.Find( ulName.text );

		if( info != null )
		{
			selectFriendID	= info.id;
		}
	}
	
	/// <summary>
	/// Clears the contact rows first, then calls the Java method GetContactDatas with the string
	/// SetPhoneBookDB; rows are added one per string by AddPhoneBook.
	/// </summary>
	void OnGetPhoneDB()
	{
		ResetPhoneBook();
			
		// 스마트폰 전화번호부 데이터 받아오기...
		JavaCallTest.Instance.activity.Call( "GetContactDatas", "SetPhoneBookDB" );
	}
	
	#endregion
	
	#region NGUI Button Function
	
	/// <summary>
	/// Same reverse DestroyImmediate pattern as ResetFriends, but no stored data is cleared because
	/// contacts live only as rows.
	/// </summary>
	public void ResetPhoneBook()
	{
		// UI 갱신.
		UIButton[] buttons = upPhoneBooks.gameObject.GetComponentsInChildren<UIButton>();
		
        int cnt = buttons.Length;
        for( int i = 0; i < cnt; i++ )
        {
            DestroyImmediate(buttons[cnt - 1 - i].gameObject);
        }
        
		upPhoneBooks.Reposition();
	}

	/// <summary>
	/// szData carries tagged fields, for example #N:Ann#P:0101234, parsed with tag N for names and
	/// P for numbers; that example gives Ann and 0101234. A string missing either tag is reported
	/// on the debug line and adds no row, and only the first name and first number are shown.
	/// </summary>
	public void AddPhoneBook( string szData )
	{
		string[]	szName	= LogicHelper.GetItemsFormStringData( 'N', szData );
		string[]	szTel	= LogicHelper.GetItemsFormStringData( 'P', szData );
			
		if( szName == null || szName.Length == 0 )
		{
			SetDebugMessage( "AddPhoneBook data ERROR# name == null, szData="+ szData );			
			return;
		}
		
		if( szTel == null || szTel.Length == 0 )
		{
			SetDebugMessage( "AddPhoneBook data ERROR# number == null, szData="+ szData );			
			return;
		}
		
		// UI 갱신.
		GameObject 		go	= NGUITools.AddChild( upPhoneBooks.gameObject, pfFriendItem );
		UIButton 		btn	= go.gameObject.GetComponent<UIButton>();
		UIButtonMessage	msg	= go.gameObject.GetComponent<UIButtonMessage>();
				
		msg.target			= this.gameObject;
		msg.functionName	= "OnPhoneBookClick";

		UILabel			ulName	= btn.transform.FindChild("NAME").GetComponent<UILabel>();
		UILabel			ulTel	= btn.transform.FindChild("TEL").GetComponent<UILabel>();

		ulName.text	= szName[0];
		if( szTel != null && szTel.Length > 0 )
		{
			ulTel.text	= szTel[0];
		}

		upPhoneBooks.Reposition();
	}
	
	/// <summary>
	/// FindFacebookList and FindPhonebookList return the UITexture of the first row whose NAME
	/// label equals name exactly, or null when no row matches.
	/// </summary>
	UITexture FindFacebookList( string name )
	{

		UIButton[] buttons = upFriends.gameObject.GetComponentsInChildren<UIButton>();
		
		UILabel	ulName;
        int cnt = buttons.Length;
        UITexture utPic	= null;
		for( int i = 0; i < cnt; i++ )
        {
			ulName	= buttons[i].transform.FindChild("NAME").GetComponent<UILabel>();
            if( ulName != null )
            {
				if( name.Equals( ulName.text ) )
				{
					utPic	= buttons[i].gameObject.GetComponentInChildren<UITexture>();
					return utPic;
				}
			}
        }
        
		return null;
	}
	
	UITexture FindPhonebookList( string name )
	{

		UIButton[] buttons = upPhoneBooks.gameObject.GetComponentsInChildren<UIButton>();
		
		UILabel	ulName;
        int cnt = buttons.Length;
        UITexture utPic	= null;
		for( int i = 0; i < cnt; i++ )
        {
			ulName	= buttons[i].transform.FindChild("NAME").GetComponent<UILabel>();
            if( ulName != null )
            {
				if( name.Equals( ulName.text ) )
				{
					utPic	= buttons[i].gameObject.GetComponentInChildren<UITexture>();
					return utPic;
				}
			}
        }
        
		return null;
	}

	void OnPhoneBookClick( GameObject obj )
	{
	}
	
	/// <summary>
	/// Only the phone contact list is searched, so a picture is shown only where a contact row has
	/// the same name. Each call makes a fresh material holding the downloaded texture. The uvRect
	/// trims 1% from each edge, sampling 0.01 to 0.99 on both axes, and the scale is set to 50 by
	/// 50.
	/// </summary>
	public void DoneDownloadFBPicture( string name, UITexture utTex )
	{
		if( name == null || utTex == null )
		{
			return;
		}	
		
		UITexture utPic;
		
		utPic	= FindPhonebookList( name );
		if( utPic != null )
		{
			utPic.material									= new Material( Shader.Find("Unlit/Transparent Colored"));
			utPic.material.mainTexture						= utTex.material.mainTexture;
			utPic.uvRect									= new Rect(0.01f,0.01f,0.98f,0.98f);
			utPic.transform.localScale						= new Vector3(50f,50f,1f);
		}
		
	}
	#endregion
	
	
	#region NGUI Event Call
	
	void OnCLOSE()
	{
	}
	#endregion

}
