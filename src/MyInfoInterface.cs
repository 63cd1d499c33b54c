/*
 * Drives the profile screen. Start sets up buttons by platform and login type, then Show fills the
 * widgets from the static MYINFO record: photo, nickname, level bar, best score, cash, and the
 * message and invite options. A photo upload reads a local file into memory and posts it from a
 * coroutine. The coroutine only records its outcome in activeMode and uploadFailMsg; Update turns
 * that into a message box and status text on a later frame. The option switches change MYINFO in
 * place, and NextScene sends those options and the typed status message to MyInfoSocketProcess
 * when leaving.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class MyInfoInterface : MonoBehaviour
{
	/// <summary>
	/// Static handle assigned in Awake; it refers to the most recently awakened instance.
	/// </summary>
	public static  MyInfoInterface	Instance;
	/// <summary>
	/// Shared profile record; Show and the Update helpers read it, the option switches write it,
	/// and NextScene sends its options.
	/// </summary>
	public 	static R_INFO_MYPAGEREQ	MYINFO;

	public UIInput			uiMyMsg;
	public UILabel			ulMyID;
	public UILabel			ulMyLevel;
	public UISlicedSprite	usLevelExpBar;
	public UISlicedSprite	usLevelExpBarGnd;
	public UILabel			ulBestScore;
	public UILabel			ulMyCash;
	public UISprite			usCashMark;
	public UITexture		utMyPhoto;
	public UITexture		utTakePhoto;
	public UIButton			ubRegistration;
	public UILabel			ulStatus;
	public UIButton			ubEditEmail;
	public UIButton			ubEditPw;
	public UILabel			ulBtnRegistration;
	public UILabel			ulBtnLinkage;
	public UILabel			ulBtnEditEmail;
	public UILabel			ulBtnEditPW;

	public UIPanel			upWarning;
	public UILabel			ulWarningTitle;
	public UILabel			ulWarningMsg;
	public UILabel			ulWarningBtnTakePic;
	public UILabel			ulWarningBtnTakeAlbum;
	public UILabel			ulWarningBtnCancel;

	public UILabel			ulMsgTitle;
	public UILabel			ulAddFriendsTitle;
	public UILabel			ulMsgStatus;
	public UISlicedSprite	ussMsgStatus;
	public UILabel			ulInviteStatus;
	public UISlicedSprite	ussInviteStatus;
	public UIButton			ubLogout;
	public UILabel			ulLogoutText;
	public UILabel			ulSceneTitle;
	public Material			matDefult;

	/// <summary>
	/// Scene id that OnBack passes to NextScene; Update calls OnBack when Escape is released.
	/// </summary>
	private const uint ActiveMainHomeScene = (uint)0x00010000;
	/// <summary>
	/// Target size passed to every reqAvatar call here, for both utMyPhoto and utTakePhoto.
	/// </summary>
	private const float cfPhotoWidth = 156;
	private const float cfPhotoHeight = 156;

	/// <summary>
	/// 0 means nothing pending, 1 means an upload failed and 2 means it succeeded. The upload
	/// coroutines set it, and Update handles it once and then sets it back to 0.
	/// </summary>
	private int activeMode = 0;
	private int nGetOnCashCnt = 0;
	private bool downloadOnCash = false;
	private float cashLoadingTick = 0.0f;
	private int cashLoadingFrame = 0;

	/// <summary>
	/// Text shown by Update when activeMode is 1; FileUploadProcess fills it with the WWW error
	/// followed by the file name.
	/// </summary>
	private string uploadFailMsg = "";
	private bool bWebPlayerVersion = false;
	/// <summary>
	/// Cleared in SetUIText for Facebook-id accounts; while false, ResetPhoto and UpdatePhoto leave
	/// utTakePhoto untouched, so it keeps matDefult.
	/// </summary>
	private	bool	isPhoto = true;
	
	void Awake()
	{
		Instance = this;

		
		// Cached once here so Start and EnableLogoutButton can test the web-player case without
		// asking gPTBuffer again.
		if ( gPTBuffer.isPlatformWeb() )
		{
			bWebPlayerVersion = true;
		}
		else
		{
			bWebPlayerVersion = false;
		}
	}
	
	void Start()
	{
		// The warning panel starts hidden and only OnRegistration opens it on non-web platforms.
		EnableWarning( false );
		ulMyLevel.enabled = true;
		usLevelExpBar.enabled = true;
		usLevelExpBarGnd.enabled = true;

		SetUIText();
		
		// On platforms that are neither mobile nor web, both photo taking and the email change
		// button are turned off.
		if( !gPTBuffer.isPlatformMobile() && !gPTBuffer.isPlatformWeb() )// pc에서 
		{
			EnableTakePhotoButton( false );
			ubEditEmail.isEnabled = false;
		}
		else
		{
			if (gPTBuffer.isPlatformFBWeb())
				EnableTakePhotoButton( false ); 
			else
				EnableTakePhotoButton( true );
		}
		
		// Off the web, Facebook logins get a greyed password button; on the web without a Facebook
		// login, logout is greyed.
		if( gPTBuffer.bFacebookLogin || gPTBuffer.isPlatformWeb() )
		{
			if( !gPTBuffer.isPlatformWeb() )
			{
				ubEditPw.GetComponentInChildren<UISlicedSprite>().spriteName = "button_gray";
				ubEditPw.isEnabled = false;
			}
			if( !gPTBuffer.bFacebookLogin )
			{
				ubLogout.GetComponentInChildren<UISlicedSprite>().spriteName = "button_gray";
				ubLogout.isEnabled = false;
			}
		}
		
		// With false this call has no effect; only true makes EnableUploadButton start
		// UploadSelectPhoto.
		EnableUploadButton( false );
		// Show reads MYINFO without a null check, so the record must be filled before Start runs.
		Show();
		
		// Web players get logout greyed out whatever the login type, overriding the choice made
		// above.
		if( bWebPlayerVersion )
		{
			ubLogout.GetComponentInChildren<UISlicedSprite>().spriteName = "button_gray";
			ubLogout.isEnabled = false;
		}
	}

	void SetUIText() 
	{
		ulSceneTitle.text			= LTEXTUI.get( LTEXTUIIDX.MYINFO_TITLE);
		uiMyMsg.label.text			= LTEXTUI.get( LTEXTUIIDX.MYINFO_ENTER_INFO);
		uiMyMsg.text				= string.Empty;
		uiMyMsg.defaultText			= LTEXTUI.get( LTEXTUIIDX.MYINFO_ENTER_INFO);
		ulWarningTitle.text			= LTEXTUI.get( LTEXTUIIDX.AVATAR_WARNING_T_TITLE);
		ulWarningMsg.text			= LTEXTUI.get( LTEXTUIIDX.AVATAR_WARNING_T_INFO);
		ulWarningBtnTakePic.text	= LTEXTUI.get( LTEXTUIIDX.AVATAR_WARNING_B_TAKEPHOTO);
		ulWarningBtnTakeAlbum.text	= LTEXTUI.get( LTEXTUIIDX.AVATAR_WARNING_B_TAKEALBUM);
		ulWarningBtnCancel.text		= LTEXTUI.get( LTEXTUIIDX.COMMON_B_CANCEL);
		
		// For Facebook-id accounts the take-photo texture is switched to matDefult and isPhoto is
		// cleared, so later avatar requests skip that texture.
		if (FBPhotoUploader.bFacebookId )
		{
			isPhoto = false;
			utTakePhoto.material = matDefult;
			ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD_ONLY_FACEBOOK);
		}	
		ulBtnRegistration.text 	= LTEXTUI.get( LTEXTUIIDX.AVATAR_B_SELECT_PHOTO);
		ulBtnLinkage.text 		= LTEXTUI.get( LTEXTUIIDX.MYINFO_BTN_LINKAGE);
		ulBtnEditPW.text		= LTEXTUI.get( LTEXTUIIDX.AVATAR_B_CHANGE_PW);
		ulBtnEditEmail.text		= LTEXTUI.get( LTEXTUIIDX.AVATAR_B_CHANGE_EMAIL);
		
		ulMsgTitle.text			= LTEXTUI.get( LTEXTUIIDX.MYINFO_SW_MESSAGE);
		ulAddFriendsTitle.text 	= LTEXTUI.get( LTEXTUIIDX.MYINFO_SW_ADDFRIENDS);
		ulLogoutText.text		= LTEXTUI.get( LTEXTUIIDX.COMMON_B_OK);
	}

	void Update()
	{
		// Escape is checked before the activeMode test, so back navigation works even when no
		// upload result is pending.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			OnBack();
		}
		
		// Upload results are applied here, not in the coroutine; each result is handled once
		// because activeMode is set back to 0 at the end.
		if( activeMode == 0 )
		{
			return;
		}
		else if (activeMode > 0 )
		{
			if( activeMode == 1 )
			{
				// On failure the loader is hidden and the error is shown. The status text goes
				// back to the upload prompt, and the photo button, which wwwFileUpload disabled,
				// is enabled again.
				PANLoading.Instance.EnableShow ( LOADING_TYPE.LOADING, false );
				PANMsgBox.Instance.MessageBox( "Upload FAIL", uploadFailMsg );

				if (FBPhotoUploader.bFacebookId )
					ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD_ONLY_FACEBOOK);
				else
					ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD);

				EnableTakePhotoButton( true );
			}
			else
			{
				// On success the status switches to the waiting-for-approval text and
				// PP_PhotoInfoReq asks the server for fresh photo info.
				PANLoading.Instance.EnableShow ( LOADING_TYPE.LOADING, false );
				
				PANMsgBox.Instance.MessageBox( string.Empty, LTEXTMSG.get( LTEXTMSGIDX.AVATAR_MSG_UPLOADOK ) );

				ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED);
				MyInfoSocketProcess.Instance.PP_PhotoInfoReq();
			}
		
			activeMode = 0;
		}
	}
	
	void UpdateMyInfo()
	{
		// MY INFO
		if( MYINFO.stMYINFO.stPROFILE.szSTATUSMSG.Length > 0 )
		{
			// Only a non-empty status message replaces the hint text that SetUIText put in the
			// input.
			uiMyMsg.label.text = MYINFO.stMYINFO.stPROFILE.szSTATUSMSG;
			uiMyMsg.text = MYINFO.stMYINFO.stPROFILE.szSTATUSMSG;
		}
		ulMyID.text = MYINFO.stMYINFO.stPROFILE.szNICK;
		ulMyLevel.text = "Lv. " + MYINFO.stMYINFO.stPROFILE.nLEVEL.ToString();
		
		// Progress is the points past the current level's start divided by the span up to the next
		// level, with each 64-bit value from gPTBuffer.__INT64 of its _H and _L fields. Example:
		// start 1000, current 1250, next 1500 gives 250 / 500 * 100 = 50.
		System.Int64 NEXTLV = gPTBuffer.__INT64( MYINFO.stMYLEVEL.nNEXTLVPOINT_H,      MYINFO.stMYLEVEL.nNEXTLVPOINT_L ) - gPTBuffer.__INT64( MYINFO.stMYLEVEL.nCURLVSTARTPOINT_H, MYINFO.stMYLEVEL.nCURLVSTARTPOINT_L );
		System.Int64 CURLEVEL= gPTBuffer.__INT64( MYINFO.stMYLEVEL.nCURLVPOINT_H,          MYINFO.stMYLEVEL.nCURLVPOINT_L ) - gPTBuffer.__INT64( MYINFO.stMYLEVEL.nCURLVSTARTPOINT_H, MYINFO.stMYLEVEL.nCURLVSTARTPOINT_L );
		float percPoint = ((float)CURLEVEL/ NEXTLV) * 100;
		// The int cast truncates, so 49.9 percent becomes 49.
		SetLevelExp( (int)percPoint );
		
		System.Int64 BESTSCORE = gPTBuffer.__INT64( MYINFO.stMYINFO.stRECORD.nBESTSCORE_H, MYINFO.stMYINFO.stRECORD.nBESTSCORE_L );
		ulBestScore.text = LTEXTUI.get( LTEXTUIIDX.MYINFO_BESTSCORE) + " : " + gPTBuffer.GetMoneyString(BESTSCORE);
		
		
		// When the country code equals NATIONAL_CODE, or on any non-mobile platform, cash comes
		// from gPTBuffer.myCashMoney; otherwise it is the profile's game money.
		if( gPTBuffer.countryCode.Equals( gPTBuffer.NATIONAL_CODE )|| !gPTBuffer.isPlatformMobile() )
		{
			ulMyCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
		}
        else
		{
			System.Int64 CASHMONEY = gPTBuffer.__INT64( MYINFO.stMYINFO.stPROFILE.nGAMEMONEY_H, MYINFO.stMYINFO.stPROFILE.nGAMEMONEY_L );
			ulMyCash.text = gPTBuffer.GetMoneyString(CASHMONEY);
		}
		
		// The cash icon goes left of the label by half the label's scaled width, plus the icon's x
		// scale, plus 10. Example: relative width 4 at scale 20 gives 40, and with an icon scale
		// of 30 the offset is 80, so icon x = label x - 80.
		float h = ulMyCash.relativeSize.x * ulMyCash.transform.localScale.x;
		h /= 2;
		h += usCashMark.transform.localScale.x;
		h += 10;
		usCashMark.transform.localPosition = new Vector3(ulMyCash.transform.localPosition.x - h, ulMyCash.transform.localPosition.y , ulMyCash.transform.localPosition.z); 

	}

	// Exp : 0 ~ 100
	private void SetLevelExp( int exp )
	{
		// Values outside 0..100 are logged and ignored, leaving the bar as it was.
		if( exp < 0 || exp > 100 )
		{
			Debug.Log( "MyInfoInterface:SetLevelExp, #ERROR exp = " + exp );
			return;
		}
		
		// The x scale is 14 + exp, so the bar grows from 14 at 0 percent to 114 at 100 percent.
		usLevelExpBar.transform.localScale = new Vector3( (14 + exp), usLevelExpBar.transform.localScale.y, usLevelExpBar.transform.localScale.z );
	}

	/// <summary>
	/// true restores the upload prompt and clears the take-photo preview. false shows the rejected
	/// text and reloads utMyPhoto from the profile photo path. Both end by asking to enable the
	/// photo button.
	/// </summary>
	private void ConfirmChangeAvatar( bool onOff )
    {
        if( onOff )
        {
			if (FBPhotoUploader.bFacebookId )
				ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD_ONLY_FACEBOOK);
			else
				ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_MINITITLE_PHOTOUPLOAD);
			ResetPhoto();
        }
        else
        {
            ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_REJECTED);
			AvtDownloader.Instance.reqAvatar ( false, MYINFO.stMYINFO.stPROFILE.szPHOTO.Length > 0 ? true : false, false, MYINFO.stMYINFO.stPROFILE.szPHOTO, null, utMyPhoto, cfPhotoWidth, cfPhotoHeight, false, false, MYINFO.stMYINFO.stPROFILE.nSEX, false );
		}
		EnableTakePhotoButton( true );
	}

    private void ResetAvatar()
    {
		// Requests with an empty path into utMyPhoto, passing the profile's nSEX along.
		AvtDownloader.Instance.reqAvatar ( false, false, false, string.Empty, null, utMyPhoto, cfPhotoWidth, cfPhotoHeight, false, false, MYINFO.stMYINFO.stPROFILE.nSEX, false );
	}
    
    private void ResetPhoto()
    {
		// Skipped for Facebook-id accounts so utTakePhoto keeps matDefult.
		if (!isPhoto )
			return;
		
		AvtDownloader.Instance.reqAvatar ( false, false, false, string.Empty, null, utTakePhoto, cfPhotoWidth, cfPhotoHeight, false, false, MYINFO.stMYINFO.stPROFILE.nSEX, false );
	}
	
    private void UploadSelectPhoto()
	{
        // The status changes to waiting before the path is checked, so an empty pictureLocalPath
        // returns with the new status text but no upload.
        ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED );
		
		if( JavaCallTest.Instance.pictureLocalPath.Length == 0 )
		{
			return;
		}

		wwwFileUpload( JavaCallTest.Instance.pictureLocalPath );
	}

	void EnableWarning( bool onOff )
	{
		// Besides toggling the object, the panel's z is set to -10 when shown and 10 when hidden,
		// keeping x and y.
		upWarning.gameObject.SetActive( onOff );

		float x = upWarning.transform.localPosition.x;
		float y = upWarning.transform.localPosition.y;

		if( onOff )
		{
			upWarning.transform.localPosition = new Vector3(x, y, -10);
		}
		else
		{
			upWarning.transform.localPosition = new Vector3(x, y, 10);
		}
	}

	void EnableTakePhotoButton( bool onOff )
	{
		// The button can only be enabled on web or mobile without a Facebook id; otherwise it is
		// forced off whatever onOff says.
		if ((gPTBuffer.isPlatformWeb() || gPTBuffer.isPlatformMobile()) && !FBPhotoUploader.bFacebookId)
		{
			ubRegistration.isEnabled = onOff;
			if( onOff )
			{
				ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName = "button_yellow";
				ulBtnRegistration.color = new Color(0.9137255f, 0.4745098f, 0.0f, 1.0f );
			}
			else
			{
				ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName = "button_gray";
				ulBtnRegistration.color = new Color(0.3529412f, 0.3529412f, 0.3529412f, 1f );
			}
		}
		else
		{
			ubRegistration.isEnabled = false;

			ubRegistration.GetComponentInChildren<UISlicedSprite>().spriteName = "button_gray";
			ulBtnRegistration.color = new Color(0.3529412f, 0.3529412f, 0.3529412f, 1f );
		}		
	}
	
	void UpdateMessageOption()
	{
		// nRECMSG cycles 0, 1, 2 through OnMessageSwitch; any other value leaves the display
		// unchanged.
		if( MYINFO.stMYOPTION.nRECMSG == 0 )
		{
			ussMsgStatus.spriteName = "button_gray";
			ulMsgStatus.text = LTEXTUI.get( LTEXTUIIDX.COMMON_T_OFF );
			ulMsgStatus.color = new Color(0.3529412f, 0.3529412f, 0.3529412f, 1f );	
		}
		else if( MYINFO.stMYOPTION.nRECMSG == 1 )
		{
			ussMsgStatus.spriteName = "button_blue";
			ulMsgStatus.text = LTEXTUI.get( LTEXTUIIDX.COMMON_T_ON );
			ulMsgStatus.color = new Color(0.0f, 0.2313726f, 0.4470588f, 1.0f );
		}
		else if( MYINFO.stMYOPTION.nRECMSG == 2 )
		{
			ussMsgStatus.spriteName = "button_blue";
			ulMsgStatus.text = LTEXTUI.get( LTEXTUIIDX.COMMON_T_FRIEND );
			ulMsgStatus.color = new Color(0.0f, 0.2313726f, 0.4470588f, 1.0f );
		}
	}
	
	void UpdateInviteOption()
	{
		// Any nonzero value shows as on.
		if( MYINFO.stMYOPTION.nRECINVITEFRIEND == 0 )
		{
			ulInviteStatus.text = LTEXTUI.get( LTEXTUIIDX.COMMON_T_OFF );
			ulInviteStatus.color = new Color(0.3529412f, 0.3529412f, 0.3529412f, 1f );
			ussInviteStatus.spriteName = "button_gray";
		}
		else
		{
			ulInviteStatus.text = LTEXTUI.get( LTEXTUIIDX.COMMON_T_ON );
			ulInviteStatus.color = new Color(0.0f, 0.2313726f, 0.4470588f, 1.0f );
			ussInviteStatus.spriteName = "button_blue";
		}
	}
	
	public void	EnableUploadButton( bool onOff )
	{
		if (onOff)
			UploadSelectPhoto();		
	}

	public void Show()
	{
		// The photo comes first, then profile text, then the two option switches; all read MYINFO.
		UpdatePhoto();
		UpdateMyInfo ();
		UpdateMessageOption();
		UpdateInviteOption();
	}
	
	public void UpdatePhoto()
	{
		// photo
		if (MYINFO.stMYPHOTO.nUSE == 1 )
		{
			// With nUSE 1 an empty photo path leaves utMyPhoto as it is; any other nUSE loads the
			// default avatar.
			if( MYINFO.stMYPHOTO.szPHOTO.Length > 0 )
			{
				AvtDownloader.Instance.reqAvatar ( false, MYINFO.stMYPHOTO.szPHOTO.Length > 0 ? true : false, true, MYINFO.stMYPHOTO.szPHOTO, null , utMyPhoto, cfPhotoWidth, cfPhotoHeight, false, false, MYINFO.stMYINFO.stPROFILE.nSEX, false );
			}
		}
		else
		{
			// NO PHOTO
			ResetAvatar();
		}
		
		
        // nWAITSTATE picks the status and preview: 2 shows the waiting text and the pending photo,
        // 3 calls ConfirmChangeAvatar(true), 4 goes through the rejected path, and anything else
        // clears the preview.
        if( MYINFO.stMYPHOTO.nWAITSTATE == 2 )
        {
            ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_WAIT_APPROVED );
            if( MYINFO.stMYPHOTO.szPHOTO.Length > 0 )
			{
				Debug.Log( "MYINFO.stMYPHOTO.nWAITSTATE == 2" );
				if (isPhoto )
					AvtDownloader.Instance.reqAvatar ( false, MYINFO.stMYPHOTO.szPHOTO.Length > 0 ? true : false, true, MYINFO.stMYPHOTO.szPHOTO, null , utTakePhoto, cfPhotoWidth, cfPhotoHeight, true, false, MYINFO.stMYINFO.stPROFILE.nSEX ,false);
			}
        }
        else if( MYINFO.stMYPHOTO.nWAITSTATE == 3 )
        {
            ConfirmChangeAvatar( true );
        }
        else if( MYINFO.stMYPHOTO.nWAITSTATE == 4 )
        {
            // The rejected text set here is set again inside ConfirmChangeAvatar(false), which
            // also reloads utMyPhoto before the preview is loaded below.
            ulStatus.text = LTEXTUI.get( LTEXTUIIDX.AVATAR_T_REJECTED );
            ConfirmChangeAvatar( false );
			Debug.Log( "MYINFO.stMYPHOTO.nWAITSTATE == 4" );
			if (isPhoto )
				AvtDownloader.Instance.reqAvatar ( false, MYINFO.stMYPHOTO.szPHOTO.Length > 0 ? true : false, true, MYINFO.stMYPHOTO.szPHOTO, null , utTakePhoto, cfPhotoWidth, cfPhotoHeight, true, false, MYINFO.stMYINFO.stPROFILE.nSEX ,false);
        }
		else
		{
			ResetPhoto();
		}
	}

	public void EnableLogoutButton( bool bEnable )
	{
		// Does nothing on the web player, so the logout greying from Start stays in place there.
		if( bWebPlayerVersion ) return;
		ubLogout.isEnabled = bEnable;
	}

	void OnCallCamera()
	{
		EnableWarning( false );
		// The warning panel is closed before handing off to the camera; the picture's path later
		// comes back through JavaCallTest.Instance.pictureLocalPath.
		JavaCallTest.Instance.JavaTakePhotoAction ( gPTBuffer.szLoginID );
	
	}
	void OnCallAlbum()
	{
		EnableWarning( false );
		JavaCallTest.Instance.JavaSelectPicture ( gPTBuffer.szLoginID );
		
	}
	void OnWarningClose()
	{
		EnableWarning( false );
	}
	
	void OnBack()
	{
		NextScene( ActiveMainHomeScene );
	}
	
	public bool NextScene( uint nextScene )
	{
		// Returns false and leaves the screen while GameSocket.isActive is set; the caller must
		// check the result.
		if (GameSocket.isActive ) 
		{
			return false;
		}
		if (MYINFO!=null && MYINFO.stMYPHOTO.szPHOTO.Length > 0 )
		{
			// The cached texture removed is keyed by gPTBuffer.INFO_CONNECT's photo path, not by
			// MYINFO's.
			AnyTexCache.TexListDelete( gPTBuffer.INFO_CONNECT.stMYINFO.szPHOTO );
		}

		// The target scene id travels with the option change request, together with the possibly
		// edited switches and status message.
		MyInfoSocketProcess.Instance.PP_OptionChange( MYINFO.stMYOPTION.nRECMSG,
													  MYINFO.stMYOPTION.nRECINVITEFRIEND,
													  uiMyMsg.text,
													  nextScene);
		return true;
	}

	void OnLinkage()
	{
		PANEL_Linkage.Instance.AutoOpenWindow( null, string.Empty );
	}
	
	void OnEditEmail()
	{
		// The login id is appended as the userid query parameter to the email-change URL, which is
		// opened through JavaOpenWeb.
		string ParaHolder = string.Format( webServerSet.Instance.Get_Url( WEBURL.REQ_CHANGE_EMAIL ) + "?userid={0}", gPTBuffer.szLoginID );
		JavaCallTest.Instance.JavaOpenWeb( ParaHolder );
	}
	void OnEditPassword()
	{
		PANChangePW.Instance.EnableWindow( true );
	}
	
	void OnRegistration()
	{

		// On the web, upload is handed to the hosting page through Application.ExternalCall with a
		// sid parameter; elsewhere the warning panel offers camera, album or cancel.
		if( gPTBuffer.isPlatformWeb() )
		{
			Application.ExternalCall( "webPlayerFileUpload", "sid="+gPTBuffer.szLoginPW );
			return;
		}
		
		EnableWarning( true );
	}
	
	void OnUpload()
	{
		UploadSelectPhoto();
	}
	
	void OnMessageSwitch()
	{
		// Cycles 0 to 1 to 2 and back to 0; the change stays local until NextScene sends it.
		if( MYINFO.stMYOPTION.nRECMSG < 2 )
		{
			MYINFO.stMYOPTION.nRECMSG += 1;
		}
		else
		{
			MYINFO.stMYOPTION.nRECMSG = 0;
		}
		
		UpdateMessageOption();
	}
	
	void OnInviteSwitch()
	{
		// Any nonzero value flips to 0, and 0 flips to 1.
		if( MYINFO.stMYOPTION.nRECINVITEFRIEND == 0 )
		{
			MYINFO.stMYOPTION.nRECINVITEFRIEND = 1;
		}
		else
		{
			MYINFO.stMYOPTION.nRECINVITEFRIEND = 0;
		}

		UpdateInviteOption();
	}
	
	void OnCachePhoto()
	{

	}

	void OnMessageEdit()
	{
	}

	void OnMyMsgSubmit()
	{
	}
	
	void OnLogout()
	{		
		// Order: cookie reset on mobile, Facebook logout if a session is open, then the login
		// scene.
		OnFACEBOOKLOGOUT();
		
		if( FB.IsLoggedIn )
		{
			FB.Logout();
		}

		gPTBuffer.SceneLogin();
	}
	

	void OnFACEBOOKLOGOUT()
	{
		if( !gPTBuffer.isPlatformMobile() ) return;
		JavaCallTest.Instance.JavaCookieReset();
	}
	
	public void wwwFileUpload( string fullPath )
	{
		// An empty path only shows a message box; the photo button is left as it was.
		if( fullPath.Length == 0 )
		{
			PANMsgBox.Instance.MessageBox( "FileUpload No Path error", "......" );
			return;
		}
		
		// Disabled before reading; on upload failure Update enables it again.
		EnableTakePhotoButton( false );

		FileStream file = File.OpenRead( fullPath );
		if( file.Length > 0 )
		{
			MemoryStream ms = new MemoryStream();
			// SetLength sizes the stream so its buffer holds at least file.Length bytes, letting
			// Read fill GetBuffer directly.
			ms.SetLength( file.Length );
			file.Read( ms.GetBuffer(), 0, (int)file.Length );
			// The upload is always named after the login id with a .png extension, whatever the
			// source file type.
			StartCoroutine( FileUploadProcess( gPTBuffer.szLoginID + ".png", ms.GetBuffer() ) );
		}
		else
		{
			PANMsgBox.Instance.MessageBox( "OpenRead ERROR", fullPath );
		}
		file.Close();
	}
	
	public IEnumerator FileUploadProcess( string fname, byte[] buf )
	{
        // The loader shown here is hidden by Update once activeMode is set.
        PANLoading.Instance.EnableShow ( LOADING_TYPE.LOADING, true );

		// The bytes go as multipart field fileupload with type image/png; the response body is not
		// read.
		string url = webServerSet.Instance.Get_Url( WEBURL.REQ_UPLOAD_PHOTO );
		
		WWWForm form = new WWWForm();
		
		// up byte		
		form.AddBinaryData( "fileupload", buf, fname, "image/png" );
		

		// www
		WWW w = new WWW( url, form );

		// wait
		yield return w;
		
		// fail
		if( w.error != null )
		{
			Debug.Log( " Upload ERROR " );
            uploadFailMsg = w.error + ", NAME=" + fname;
			activeMode = 1;
		}
		else
		{
			Debug.Log( " Upload OK " );
			activeMode = 2;
		}
	}


	/// <summary>
	/// Sends only the path string and a submit field, not the file's bytes. On success the response
	/// text is stored in uploadFailMsg, and no loader is shown here.
	/// </summary>
	public IEnumerator FileUploadDirectProcess( string fullPath )
	{
		string url = "http://test.upload.example/sitecmd/file/phoneupload.html";
		
		WWWForm form = new WWWForm();
		
		// up byte		
		form.AddField( "file", fullPath );
		form.AddField( "submit", "upload" );

		// www
		WWW w = new WWW( url, form );

		// wait
		yield return w;
		
		// fail
		if( w.error != null )
		{
			Debug.Log( " Upload ERROR " );
            uploadFailMsg = w.error;
			activeMode = 1;
		}
		else
		{
			Debug.Log( " Upload OK " );
			uploadFailMsg = w.text;
			activeMode = 2;
		}
	}

	public IEnumerator FileUploadIIProcess( string fullPath, string fname )
	{
		// Loads the local file through WWW first, then posts its bytes as field UploadFile. Either
		// result is passed to Update through activeMode, as in the other upload coroutines.
		string url = string.Format("http://test.upload.example/sitecmd/file/phoneupload.html");
		WWW localFile = new WWW( fullPath );
		yield return localFile;
		WWWForm form = new WWWForm();
		
		// up byte		
		form.AddBinaryData("UploadFile", localFile.bytes, fname, "image/png");
		
	    // www
		WWW w = new WWW( url, form );

		// wait
		yield return w;
		
		// fail
		if( w.error != null )
		{
			Debug.Log( " Upload ERROR " );
            uploadFailMsg = w.error;
			activeMode = 1;
		}
		else
		{
			Debug.Log( " Upload OK : " + w.text);
			uploadFailMsg = w.text;
			activeMode = 2;
		}
	}
}
