/*
 * Pause dialog with continue, leave and restart buttons; it fades in a backdrop while open. Show
 * sets the button texts in the current language, activates the dialog and plays its animation.
 * OnContinue resumes play through GamePlayMgr and restarts the music, using the two public flags
 * to replay the fever or no-time tracks and then clearing them. OnGameOut and OnGameReStart both
 * clear the game first. Restart then either reinitialises locally for guests or asks the server
 * for a new start behind the loading overlay.
 */
using UnityEngine;

public class DLG_PAUSE : MonoBehaviour  
{
	//=====================================================================================
	public static DLG_PAUSE Instance	= null;

	public UILabel		_lbContinue;
	public UILabel		_lbGameout;
	public UILabel		_lbGameRestart;
	public UISprite		_sprWallScreen;

	public bool			_bFeverBGM;
	public bool			_bNoTimeBGM;

	private	float		_fWallScreenAlpha;
	//=====================================================================================
	void OnEnable()
	{
		// Resetting on both enable and disable makes each Show fade the backdrop in from zero.
		SetWallScreenAlpha(0.0f);
		_fWallScreenAlpha	= 0.0f;
	}
	//=====================================================================================
	void OnDisable()
	{
		SetWallScreenAlpha(0.0f);
		_fWallScreenAlpha	= 0.0f;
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
	void Awake()
	{
		Instance	= this;
	}
	//=====================================================================================
	public void Show()
	{
		_lbContinue.text	= GAMETEXT.get(GAME_TEXT_IDX.T_B_CONTINUE);
		_lbGameout.text		= GAMETEXT.get(GAME_TEXT_IDX.T_B_GOTOLOBBY);
		_lbGameRestart.text	= GAMETEXT.get(GAME_TEXT_IDX.T_B_RESTART);

		gameObject.SetActive(true);
		animation.Play();
	}
	//=====================================================================================
	void Start()
	{
		// Hidden on its first frame; Awake has already set Instance for callers.
		gameObject.SetActive(false);
		_bFeverBGM		= false;
		_bNoTimeBGM		= false;
		_fWallScreenAlpha	= 0.0f;
	}
	//=====================================================================================
	public void OnContinue()
	{
		GamePlayMgr.GetInstance().SetPause(false);
		GamePlayMgr.GetInstance().SetBackupGameStep();
		
		if( GamePlayMgr.GetInstance().GetGameMode()	== GamePlayMgr.GAME_MODE.MODE_FEVER )
		{
			GamePlayMgr.GetInstance().FeverParticlePlay();
		}
		
		GamePlayMgr.GetInstance().BombParticleSet(0);
		GamePlayMgr.GetInstance().SetTextAnimationSpeed(1.0f);
		
		// While GetIs5Sec holds, the no-time track is restarted on the second middle channel and
		// the background's TweenColor is switched back on.
		if( GamePlayMgr.GetInstance().GetIs5Sec() )
		{
			GameSound.Instance.ReStart( SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_REAL_NO_TIME, true);
			GamePlayMgr.GetInstance().GetGameBack().GetComponent<TweenColor>().enabled = true;
		}

		// The game BGM restarts every time. Each flag then adds its middle track once and is
		// cleared, so a later continue does not replay it.
		GameSound.Instance.ReStart( SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM, true);

		if( _bFeverBGM == true )
		{
			GameSound.Instance.ReStart( SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM, true);
			_bFeverBGM	= false;
		}			
		if( _bNoTimeBGM == true )
		{
			GameSound.Instance.ReStart( SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME, true);
			_bNoTimeBGM	= false;
		}
		
		gameObject.SetActive(false);
	}
	//=====================================================================================
	public void OnGameOut()
	{
		GamePlayMgr.GetInstance().GameClear();

		// Guests get BGM track 0 started before leaving, then go to the main home on web and to
		// login elsewhere. DLG_MESSAGE.OnGameOut also checks for the Windows player; this method
		// does not.
		if( GamePlayMgr._bIsGuest )
		{
			SoundBGM.Instance.PlayBGM(0);
			if( gPTBuffer.isPlatformWeb() ) gPTBuffer.SceneMainHome();
			else gPTBuffer.SceneLogin();
		}
		else
		{
			gPTBuffer.SceneMainHome();
		}
	}
	//=====================================================================================
	public void OnGameReStart()
	{
		GamePlayMgr.GetInstance().BombParticleSet(2);
		GamePlayMgr.GetInstance().StopTextAnimation();

		GamePlayMgr.GetInstance().GetGoTextSprite().enabled 		= false;
		GamePlayMgr.GetInstance().GetTimeOverTextSprite().enabled 	= false;
		
		GameSound.Instance.Stop( SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM );
		GameSound.Instance.Stop( SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME );
		// Clearing the flags keeps a later OnContinue from replaying the fever or no-time track of
		// the round being restarted.
		_bFeverBGM	= false;
		_bNoTimeBGM	= false;
		GamePlayMgr.GetInstance().GameClear();

		if( GamePlayMgr._bIsGuest )
		{
			GamePlayMgr.GetInstance().GameStartInit( false );
		}
		else
		{
			// Non-guests see the loading overlay while the start request goes to the server; the
			// overlay stays up after this method returns.
			DLG_LOADING.Instance.EnableWindow(true);
			GameSocketProcess.Instance.SendGameStart();
		}

		gameObject.SetActive(false);
	}
	//=====================================================================================
	public void SetWallScreenAlpha(float Alpha)
	{
		_sprWallScreen.color	= new Color(1.0f,1.0f,1.0f,Alpha);
	}
	//=====================================================================================
}
