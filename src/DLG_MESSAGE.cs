/*
 * Reconnect message dialog with a button that leaves the game, fading in a backdrop while it is
 * open. Start hides it and fills in the default texts, SetMsg can replace the message, and
 * EnableWindow shows it at z -300 with its animation. OnGameOut picks the next scene. Web builds
 * and the Windows player go to the main home; on other platforms, guests go to login and everyone
 * else to the main home.
 */
using UnityEngine;

public class DLG_MESSAGE : MonoBehaviour  
{
	//=====================================================================================
	public static DLG_MESSAGE Instance	= null;

	public UISprite		_sprWallScreen;
	public UILabel		_lbMsg;
	public UILabel		_lbGameOut;

	private	float		_fWallScreenAlpha;
	//=====================================================================================
	void Awake()
	{
		Instance	= this;
	}
	//=====================================================================================
	void Start()
	{
		gameObject.SetActive(false);
		// These defaults are set once at Start; any later message comes from SetMsg.
		_lbMsg.text			= GAMETEXT.get(GAME_TEXT_IDX.T_MSG_RECONNECT);
		_lbGameOut.text		= GAMETEXT.get(GAME_TEXT_IDX.T_B_GOTOLOBBY);
	}
	//=====================================================================================
	void OnDisable()
	{
		// Reset on hide so the next EnableWindow fades the backdrop in from zero, reaching about
		// 0.5 after some 50 frames.
		_fWallScreenAlpha	= 0.0f;
		SetWallScreenAlpha(0.0f);
	}
	//=====================================================================================
	// Update is called once per frame
	void Update () 
	{
		if( _fWallScreenAlpha <= 0.5f && gameObject.activeSelf )
		{
			_fWallScreenAlpha	+= 0.01f;
			SetWallScreenAlpha(_fWallScreenAlpha);
		}
	}
	//=====================================================================================
	public void SetMsg(string strMsg)
	{
		_lbMsg.text	= strMsg;
	}
	//=====================================================================================
	public void EnableWindow(bool bEnable)
	{
		if(bEnable)
		{
			gameObject.transform.localPosition	= new Vector3(gameObject.transform.localPosition.x,
			                                                  gameObject.transform.localPosition.y, -300.0f);
			gameObject.SetActive(true);

			gameObject.animation.Play();
		}			
		else
		{
			// Hiding only deactivates the dialog; the z set when it was shown is kept.
			gameObject.SetActive(false);
		}
	}
	//=====================================================================================
	public void SetWallScreenAlpha(float fAlpha)
	{
		_sprWallScreen.color	= new Color(1.0f,1.0f,1.0f,fAlpha);
	}
	//=====================================================================================
	public void OnGameOut()
	{
		if( gPTBuffer.isPlatformWeb() || Application.platform == RuntimePlatform.WindowsPlayer )
		{
			gPTBuffer.SceneMainHome();
		}
		else
		{
			if( !GamePlayMgr._bIsGuest ) gPTBuffer.SceneMainHome();
			else gPTBuffer.SceneLogin();
		}
	}
	//=====================================================================================
}
