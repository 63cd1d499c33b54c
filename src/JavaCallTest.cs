/*
 * Bridges the game and the Android activity. On Android, Awake fetches
 * UnityPlayer.currentActivity, and the public Java* methods forward requests (web view, photo
 * picking, SMS, e-mail, phone calls, push registration, launching other apps) through
 * activity.Call. The private one-string methods such as CallFromJS, PickedCamera, PushRegistered
 * and callAppOpenResult react to results by checking the loaded scene name or the pending purchase
 * step. activeInitialize makes most outgoing calls do nothing on other platforms, while
 * WebPageClose, JavaWebPageClose and the OpenOtherApp methods expect activity to be set.
 */
using UnityEngine;

using System;

public class JavaCallTest : MonoBehaviour
{
	public delegate void CallBackPhoneBookDB(string fieldData);
	
    private Action<string> callback;
	
	
	public UnityEngine.AndroidJavaObject activity;
	
	public bool isWebViewClient = false;
	
	public string checkLog = "No Log";
	
	/// <summary>
	/// Static so the startup "Please wait.." call runs once per process, not once per scene.
	/// </summary>
	public static bool _g_bScreenSet = false;
	
	/// <summary>
	/// Reset every time a JavaCallTest starts.
	/// </summary>
	public static bool _g_bIsReadyRemoteNotification = false;
	
	public string picturePath = string.Empty;
	public string pictureLocalPath = string.Empty;
	
	public string fromJavaMsg	= string.Empty;
	public string actionStateMsg= string.Empty;
	
	public string openAppCode = string.Empty;
	public string marketAppURL = string.Empty;
	
	public float		fIOSDeviceIdReqTime;
	public int			nIOSDeviceIdReqCnt;
	
	/// <summary>
	/// Static count of openWebClient calls; JavaCookieReset does nothing until at least one web
	/// view has been opened.
	/// </summary>
	public static int webViewOpenCount;

	/// <summary>
	/// True only after activity was fetched on Android.
	/// </summary>
	private bool activeInitialize = false;
	
	//static 클래스 객체 선언
	public static JavaCallTest Instance = null;
	
	//이 클래스의 이벤트 항목 
	public event CallBackPhoneBookDB OnCallBackPhoneBookDB;
	
	void Awake()
	{
		Instance = this;// static 초기화
		// On other platforms activity stays null.
		if(gPTBuffer.isPlatformAndroid())
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			activity = jc.GetStatic<AndroidJavaObject>("currentActivity");	
			activeInitialize = true;
			
			if(_g_bScreenSet == false)
			{
				activity.Call("callTest", "Please wait..");			
				_g_bScreenSet = true;
			}
		}
	}
	
    // Use this for initialization
    void Start ()
	{
		_g_bIsReadyRemoteNotification = false;
    }
    
    // Update is called once per frame
    void Update () {
        
    }
	
	void OnDestroy()
	{
		// Closes the native web view still open when this object goes away.
		if(isWebViewClient) WebPageClose(string.Empty);
	}

    void AndroidLog(string newAndroidLog)
    {
        checkLog = newAndroidLog;
    }
	
	void PickedCamera(string fileUrl)
    {
		actionStateMsg = "Camera Capture";
		char[] seps = {'/'};
		string[] words = fileUrl.Split(seps, StringSplitOptions.RemoveEmptyEntries);
		
		picturePath = "file://";
		for(int i=0; i<words.Length; i++)
        {
			if(i>0)
				picturePath += "/" + words[i];
        }
    }
	
	void SetPicturePath(string fileUrl)
    {
		char[] seps = {'/'};
		string[] words = fileUrl.Split(seps, StringSplitOptions.RemoveEmptyEntries);
		
		picturePath = "file://";
		pictureLocalPath = string.Empty;
		
		for(int i=0; i<words.Length; i++)
        {
			if(i>0)
			{
				picturePath += "/" + words[i];
				if(i==1)
				{
					pictureLocalPath = words[i];
				}
				else
				{
					pictureLocalPath += "/" + words[i];
				}
			}
        }
		
		PicPlane.Instance.SetTexImage(picturePath);
		MyInfoInterface.Instance.EnableUploadButton(true);
	}
	
	/// <summary>
	/// Order matters: the SCMyInfo and SCMainHome checks come first, so in those scenes a message
	/// is never read as a receipt result.
	/// </summary>
	void CallFromJS(string msg)
	{
		Debug.Log("CallFromJS : " + msg);
		
		if(Application.loadedLevelName.Equals("SCMyInfo"))
		{
			PANEL_Linkage.Instance.FacebookIdConnection(msg);
			
			JavaWebPageClose(string.Empty);

			return;
		}
		else if(Application.loadedLevelName.Equals("SCMainHome"))
		{
			MainHomeRankingInfo.Instance.FacebookIdConnection(msg);
			
			JavaWebPageClose(string.Empty);
			
			return;
		}
		else if(StoreAppleIAP.eIAPStep == IAP_STEP.EVTANIA_RECEIPT_VALID_WAIT)
		{
			Debug.Log("::::::::::::::::CALL FROM EVTANIA WEB : " + msg);
			
			// "0" accepted, "1" denied, "2" error, "99" Apple denied; any other value counts as
			// denied.
			if(msg.Equals("0"))
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.EVTANIA_RECEIPT_ACCEPTED;
			}
			else if(msg.Equals("1"))
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.EVTANIA_RECEIPT_DENIED;
			}
			else if(msg.Equals("2"))
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.EVTANIA_RECEIPT_ERROR;
			}
			else if(msg.Equals("99"))
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.APPLE_RECEIPT_DENIED;
			}
			else StoreKitEventListener.IAPEvent = IAP_EVENT.EVTANIA_RECEIPT_DENIED;
				
			JavaWebPageClose(string.Empty);
			return;
		}
		else if(StoreAppleIAP.eIABStep == IAB_STEP.EVTANIA_RECEIPT_VALID_WAIT)
		{
			Debug.Log("::::::::::::::::CALL FROM EVTANIA WEB : " + msg);
			
			// Same codes as above for the Google listener, with "99" mapped to
			// GOOGLE_RECEIPT_DENIED.
			if(msg.Equals("0"))
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.EVTANIA_RECEIPT_ACCEPTED;
			}
			else if(msg.Equals("1"))
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.EVTANIA_RECEIPT_DENIED;
			}
			else if(msg.Equals("2"))
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.EVTANIA_RECEIPT_ERROR;
			}
			else if(msg.Equals("99"))
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.GOOGLE_RECEIPT_DENIED;
			}
			else GoogleIABEventListener.IABEvent = IAB_EVENT.EVTANIA_RECEIPT_DENIED;
				
			JavaWebPageClose(string.Empty);
			return;
		}

		// Reached only when no earlier branch returned; the message is kept in fromJavaMsg and the
		// web view is closed before the scene handler runs.
		fromJavaMsg = msg;
		JavaWebPageClose(string.Empty);
		
		if(Application.loadedLevelName.Equals("SCLogin"))
		{
			PANLogin.Instance.FacebookIdConnection(msg);	
		}
		else if(Application.loadedLevelName.Equals("SCMainHome"))
		{
			MainHomeRankingInfo.Instance.FacebookIdConnection(msg);	
		}
		else if(Application.loadedLevelName.Equals("SCMyInfo"))
		{
			PANEL_Linkage.Instance.FacebookIdConnection(msg);	
		}
	}
	
	// webview를 사용한 경우 창을 닫는 경우 반드시 닫아 주어야 한다.
	// 그렇지 않으면 간혹 잘못된 webview에 링크를 가져오는 경우가 발생하게 된다.
	void WebPageClose(string webUrl)
	{
		if(Application.loadedLevelName.Equals("SCStore"))
		{
			PANEL_LayerTop.Instance.RefreshOnCash();
		}
		
		activity.Call("closeWebClient", "close");			
		isWebViewClient = false;
		
		actionStateMsg = "closeWebClient : " + webUrl;
	}
	
	/// <summary>
	/// Refreshes cash in SCStore, then closes through JavaWebPageClose, so actionStateMsg is not
	/// updated.
	/// </summary>
	void callCloseFromWeb(string msg)
	{
		if(Application.loadedLevelName.Equals("SCStore"))
		{
			PANEL_LayerTop.Instance.RefreshOnCash();
		}
		
		JavaWebPageClose(string.Empty);
	}
	
	public void JavaWebPageClose(string webUrl)
	{
		activity.Call("closeWebClient", "close");			
		isWebViewClient = false;
	}
	
	public void JavaMessageBox(string msg)
	{
		if(activeInitialize == false) return;

		activity.Call("callTest", msg);

	}
	
	public void JavaSelectPicture(string id)
	{
		if(activeInitialize == false)
		{
			Debug.Log("<< Java class not Initialize >>");
			return;
		}

		activity.Call("GetPictureUri", id);	
	}
	
	public void JavaOpenWeb(string url)
	{
		if(activeInitialize == false)
			return;

		activity.Call("openWebClient", url);	
		// isWebViewClient makes OnDestroy close this view; the count enables JavaCookieReset.
		isWebViewClient = true;
		webViewOpenCount++;
	}
	
	public void JavaOpenWebIntent(string url)
	{
		if(activeInitialize == false)
			return;

		activity.Call("openWeb", url);	
	}
	
	public void JavaTakePhotoAction(string id)
	{
		if(activeInitialize == false)
			return;

		activity.Call("doTakePhotoAction", id);	
	}
	
	public void JavaCookieReset()
	{
		if(activeInitialize == false)
			return;

		if(webViewOpenCount > 0)
			activity.Call("cookieReset", "reset");	
	}
	
	public void JavaSMS(string msg)
	{
		if(activeInitialize == false)
			return;
		
		activity.Call("runSMS", msg);	
	}
	
	public void JavaEMAIL(string msg)
	{
		if(activeInitialize == false)
			return;

		activity.Call("runEMAIL", msg);	
	}
	
	public void JavaCALL(string msg)
	{
		if(activeInitialize == false)
			return;

		string strTemp = msg;
		string phoneNumber = string.Empty;
			
		// Only space characters are removed: "010 1234 5678" becomes "01012345678".
		string[] strBuffer = strTemp.Split(' ');		// white space 제거
		for(int i=0; i<strBuffer.Length; i++)
		{
			phoneNumber += strBuffer[i];
		}
	
		activity.Call("runCALLING", phoneNumber);		
				
	}
	
	public void JavaWebShow(bool bShow)
	{
		if(activeInitialize == false)
			return;

		if(bShow)
		{
			activity.Call("ShowWeb", "on");
			
		}
		else
		{
			activity.Call("ShowWeb", "qwfe");	
			
		}
	}
	
	/// <summary>
	/// Values other than "CALL", "SMS" and "EMAIL" are ignored.
	/// </summary>
	void RunError(string msg)
	{
		if(msg == "CALL")
		{
			PANMsgBox.Instance.MessageBox(string.Empty, "Calling App doesn't exist");
		}
		else if(msg == "SMS")
		{
			PANMsgBox.Instance.MessageBox(string.Empty, "SMS App doesn't exist");
		}
		else if(msg == "EMAIL")
		{
			PANMsgBox.Instance.MessageBox(string.Empty, "EMAIL App doesn't exist");
		}
	}
	
	void callAppOpenResult(string msg)
	{
		// "N": opens marketAppURL when set, otherwise a fixed store search for a known
		// openAppCode, otherwise an error box. "Y": returns to login in SCOtherGames or SCFriends
		// only. Anything else shows the error box.
		if(msg == "N")
		{
			if(marketAppURL.Length <= 0)
			{
				if(openAppCode == "01")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Phom");
				}
				else if(openAppCode == "02")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Tulokho");
				}
				else if(openAppCode == "13")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Maubinh");
				}
				else if(openAppCode == "15")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Xito");
				}
				else if(openAppCode == "04")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Cotuong");
				}
				else if(openAppCode == "06")
				{
					Application.OpenURL("market://search?q=pname:com.Ixrinor.Covua");
				}
				else
				{
					PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
				}
			}
			else
			{
				Application.OpenURL(marketAppURL);
			}
		}
		else if(msg == "Y")
		{
			if(Application.loadedLevelName.Equals("SCOtherGames"))
			{
				gPTBuffer.SceneLogin();	
			}
			else if(Application.loadedLevelName.Equals("SCFriends"))
			{
				gPTBuffer.SceneLogin();	
			}
		}
		else
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
		}
	}
	
	
	public void OpenOtherApp(string szGameCode)
	{
		openAppCode = szGameCode;
		// Cleared so a later "N" result falls back to the per-code store search.
		marketAppURL = string.Empty;

		// Convert.ToInt32 throws FormatException on non-numeric codes; "01" parses to 1 and is
		// compared with the running game's GAMECODE, so the current game is never launched.
		int iGameCode = System.Convert.ToInt32(szGameCode);
		if(gPTBuffer.GAMECODE == iGameCode)
		{
			return;	
		}

		if(openAppCode == "01")
		{
			activity.Call("startApplication", "com.Ixrinor.Phom");	
		}
		else if(openAppCode == "02")
		{
			activity.Call("startApplication", "com.Ixrinor.Tulokho");	
		}
		else if(openAppCode == "13")
		{
			activity.Call("startApplication", "com.Ixrinor.Maubinh");	
		}
		else if(openAppCode == "15")
		{
			activity.Call("startApplication", "com.Ixrinor.Xito");	
		}
		else if(openAppCode == "04")
		{
			activity.Call("startApplication", "com.Ixrinor.Cotuong");	
		}
		else if(openAppCode == "06")
		{
			activity.Call("startApplication", "com.Ixrinor.Covua");	
		}
		else
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_PRE_SERVICE));
		}
		
	}
	
	/// <summary>
	/// An empty identifier skips the launch and goes straight to the store path through
	/// callAppOpenResult("N"), using marketURL if it is non-empty.
	/// </summary>
	public void OpenOtherAppFromGameCode(string gameCode, string szlinkShareApp, string iTuneURL, string identifier, string marketURL)
	{
		openAppCode = gameCode;
		
		int iGameCode = System.Convert.ToInt32(openAppCode);
		if(gPTBuffer.GAMECODE == iGameCode)
		{
			return;	
		}
		
		marketAppURL = marketURL;
		if(identifier.Length > 0)
		{
			activity.Call("startApplication", identifier);
		}
		else
			callAppOpenResult("N");
	}

	void OpenOtherAppFromGameCode(APPInfoIcon appInfo)
	{
		openAppCode = appInfo.gameCode;
		
		int iGameCode = System.Convert.ToInt32(openAppCode);
		if(gPTBuffer.GAMECODE == iGameCode)
		{
			return;	
		}
		
		marketAppURL = appInfo.marketURL;
		if(appInfo.identifier.Length > 0)
		{
			activity.Call("startApplication", appInfo.identifier);
		}
		else
			callAppOpenResult("N");
	}
	
	public void OpenOtherApp(APPInfoIcon appInfo)
	{
		OpenOtherAppFromGameCode(appInfo);
	}
	
	/// <summary>
	/// Raises OnCallBackPhoneBookDB only when a subscriber exists.
	/// </summary>
	void SetPhoneBookDB(string strData)
	{
		if(OnCallBackPhoneBookDB != null)
		{
			OnCallBackPhoneBookDB(strData);
		}
	}
	
	public void GetPhoneBookList()
	{

	}
	
	public void RegPushMsg(bool bActivate)
	{
		if(activeInitialize == false)
			return;
		
		if(bActivate)
			activity.Call("registGCM", "on");	
		else
			activity.Call("unregistGCM", "off");	
	}
	
	
	/// <summary>
	/// The id is always stored in gPTBuffer, but it is sent on only from SCMainHome or SCOption.
	/// </summary>
	void PushRegistered(string regid)
	{
		gPTBuffer.szPushDeviceId = regid;
		
		if(Application.loadedLevelName.Equals("SCMainHome"))
		{
			MainHomeSocketProcess.Instance.PP_SetPushMessage();	
		}
		else if(Application.loadedLevelName.Equals("SCOption"))
		{	
			OptionSocketProcess.Instance.PP_SetPushMessage();	
		}
	}
	
	void PushUnRegistered(string regid)
	{

	}
	
	/// <summary>
	/// Hides the loading window that may be open while registration runs.
	/// </summary>
	void PushRegError(string regid)
	{
		PANLoading.Instance.EnableWindow(false);
	}
	
	void PushMessage(string msg)
	{

	}
}
