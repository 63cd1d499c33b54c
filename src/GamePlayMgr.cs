/*
 * Runs one timed round of the block puzzle on top of its own clock, _fSysTime, which Update
 * advances by frame time only while not paused. Each frame that clock drives both animation
 * managers, then GameProc, then InputProc. GameProc runs at most once per 0.1 s of that clock and
 * walks the step machine: start wait, playing, result wait, result. Along the way it handles fever
 * expiry, the countdown, the bonus-time extension and the one-by-one bomb cleanup at the end.
 * Board callbacks feed SetCombo, SetScore and SetBombGauge, which redraw sprites and keep score,
 * fever and log state. Signed-in players' results go out through the socket layer, while guests
 * see the result dialog directly.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class GamePlayMgr : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so GetInstance returns the most recently awakened manager, or null before any
	/// Awake has run.
	/// </summary>
	private static GamePlayMgr Instance;

	/// <summary>
	/// GameProc moves START_WAIT to PLAYING after 2 s, and GameOver moves PLAYING to RESULT_WAIT,
	/// which GameProc turns into RESULT. PAUSE is entered by OnPause, which saves the previous step
	/// in _BackupGameStep for SetBackupGameStep to restore.
	/// </summary>
	public enum GAME_STEP
	{
		IS_START_WAIT,
		IS_PAUSE,
		IS_PLAYING,
		IS_RESULT_WAIT,
		IS_RESULT,
	}

	/// <summary>
	/// FEVER is set by SetCombo or by the fever item at round start, and FeverModeStop always puts
	/// the mode back to NORMAL.
	/// </summary>
	public enum GAME_MODE
	{
		MODE_NORMAL,
		MODE_FEVER,
	}

	/// <summary>
	/// Filled by SendGameResultInfo just before SendGameResult is called; ReSendGameResultInfo
	/// sends whatever it already holds.
	/// </summary>
	public static S_INFO_GAMERESULTREQ g_ResultInfo = new S_INFO_GAMERESULTREQ();
    /// <summary>
    /// Both managers are static, are stepped by Update with _fSysTime every frame after loading,
    /// and are emptied by GameClear.
    /// </summary>
    public static AniManager g_AniMgr = new AniManager();
    public static CAniManager g_NewAniMgr = new CAniManager();
    /// <summary>
    /// Shared game clock that every timer in GameProc compares against; because it is static, a new
    /// manager continues from the old value, so all timing uses stamps taken from it rather than
    /// absolute values.
    /// </summary>
    public static float _fSysTime = 0;

    public DLG_MANAGER _Dlg_Mgr = new DLG_MANAGER();
	public DLG_PAUSE _Dlg_Pause = null;
    public DLG_RESULT _Dlg_Result = null;
    public DLG_RANK _Dlg_Rank = null;
    public DLG_LEVEL _Dlg_Level = null;

    private GAME_STEP _GameStep = GAME_STEP.IS_START_WAIT;
	private GAME_STEP _BackupGameStep = GAME_STEP.IS_START_WAIT;
	private GAME_MODE _GameMode = GAME_MODE.MODE_NORMAL;

	private CBoard _Game_Board = new CBoard();
	private List<UISprite> _listScore = new List<UISprite>();
	private GameObject _objFeverUp = null;
	private GameObject _objFeverDown = null;

	public GameObject _objCashInfo = null;
	public GameObject _objCoinInfo = null;
	public GameObject _objExpInfo = null;

	/// <summary>
	/// Length in seconds of the current timed segment: 60 for the base round, replaced by 5 when
	/// the time item grants bonus time.
	/// </summary>
	private float _fGamePlayTime = 60.0f;
	private float _fLastAniTime = 0.0f;
	/// <summary>
	/// Play-time value at which fever began; fever ends once _fPlayTime is 30 s past it.
	/// </summary>
	private float _fFeverStartTime = 0.0f;
	/// <summary>
	/// Clock time spent in the IS_PAUSE step, subtracted when _fPlayTime is computed.
	/// </summary>
	private float _fPauseTime = 0.0f;
	private float _fPlayTime = 0.0f;
	/// <summary>
	/// Reused stamp: start of the ready/go wait, then the play baseline, then the start of each
	/// result-wait sub-phase and of each bomb break.
	/// </summary>
	private float _fStartTime = 0.0f;
	private float _fElapsedTime = 0.0f;
	/// <summary>
	/// Next clock value at which GameProc may run again.
	/// </summary>
	private float _fProcessDelay = 0.0f;
	/// <summary>
	/// Real frame time summed only while the step is IS_PLAYING.
	/// </summary>
	private float _fSendPlayTime = 0.0f;
    /// <summary>
    /// Real frame time summed while _bPause is set; sent as the result's pause time.
    /// </summary>
    private float _fSendPauseTime = 0;

    /// <summary>
    /// Combo gain above _nFeverBackupCnt; reaching 10 starts fever.
    /// </summary>
    private int _nFeverCnt = 0;
	/// <summary>
	/// Combo baseline for the fever trigger: reset to 0 when the combo breaks, and tracks the combo
	/// itself during fever so fever cannot re-trigger.
	/// </summary>
	private int _nFeverBackupCnt = 0;
	private int _nScore = 0;
	private int _nBonusScore = 0;
	/// <summary>
	/// Counts combo sounds played during fever so that every fifth one can use a different clip.
	/// </summary>
	private int _nFeverSoundCnt = 0;

	/// <summary>
	/// Per-block points and combo multiplier, both set by SetScoreInfo and read by SetScore.
	/// </summary>
	private static int _nApopScore = 0;
	private static float _fComboApopScore = 0;
	/// <summary>
	/// Item flags, cleared by GameClear and set from the equipped item list by SetItemInfo.
	/// </summary>
	private static bool _bUseItem_FeverBomb = false;
	private static bool _bUseItem_ChangeBomb = false;
	private static bool _bUseItem_Time = false;
	private static bool _bUseItem_Fever = false;
	/// <summary>
	/// True when Awake finds no game start info; guests skip the server send and use the Contents
	/// score values.
	/// </summary>
	public static bool _bIsGuest = false;

	/// <summary>
	/// While set, Update freezes _fSysTime and sums real time into _fSendPauseTime instead.
	/// </summary>
	private bool _bPause = false;
	/// <summary>
	/// Latches once the end-of-round bomb cleanup begins, so later passes skip the 2-second wait
	/// that guards it.
	/// </summary>
	private bool _bResultReady = false;
	/// <summary>
	/// Allows one block click per mouse press; OnBlockClick sets it and InputProc clears it on
	/// mouse-up.
	/// </summary>
	private bool _bPress = false;
	/// <summary>
	/// One-shot flags for the 10 s and 5 s warnings in SetPlayTime; GameOver and GameInit clear
	/// them.
	/// </summary>
	private bool _bNoTime = false;
	private bool _b5Sec = false;
	
	public UIButton _btnPause = null;
	
	public UISprite _sprPlayTime_1 = null;
	public UISprite _sprPlayTime_10 = null;
	public UIFilledSprite _sprPlayTime_Bar = null;
	public UIFilledSprite _sprADD_PlayTime_Bar = null;
	
	public UISprite _sprCombo_1 = null;
	public UISprite _sprCombo_10 = null;
	public UISprite _sprCombo_100 = null;
	public UISprite _sprCombo_Label = null;
	
	public GameObject _objSmallCombo = null;
	public UISprite _sprSmallCombo_1 = null;
	public UISprite _sprSmallCombo_10 = null;
	public UISprite _sprSmallCombo_Label = null;
	
	public UISprite _sprMission_1 = null;
	public UISprite _sprMission_10 = null;
	public UISprite _sprMission_Bar = null;
	public UISprite _sprMission_Block = null;

	public UISprite _sprFever_Up = null;
	public UISprite _sprFever_Down = null;
	public UISprite _sprGameBack = null;

	public UIFilledSprite _sprBomb_Bar = null;

	public UISprite _sprTimeOverText = null;
	public UISprite _sprReadyText = null;
	public UISprite _sprGoText = null;

	public UISprite _sprLastBonusText = null;
	public UISprite _sprLastBonusCat = null;
	public UISprite _sprBomb_Cat = null;

	/// <summary>
	/// One entry per SetScore call (blocks and combo), handed to the result request as the score
	/// log.
	/// </summary>
	private List<stINFO_SCORELOG> _listScoreLog = new List<stINFO_SCORELOG>();

	/// <summary>
	/// Turns true when the base segment runs out; from then on SetPlayTime measures against 5 s
	/// instead of 60 s.
	/// </summary>
	private bool _bBasicTimeOver = false;

	/// <summary>
	/// Set once the last-bonus phase of the result wait has started, whether or not bombs remain.
	/// </summary>
	private bool _bLastBonusSound = false;
    /// <summary>
    /// Update does nothing until GameStart sets this; GameClear clears it, so nothing runs between
    /// clear and board init.
    /// </summary>
    private bool _bResourceLoadChecked = false;	

    public static GamePlayMgr GetInstance()
    {
        return Instance;
    }

    public static void SetScoreInfo(int nScore, int nCombo)
    {
        // Integer division truncates, so nScore 105 and nCombo 5 give 10 points per block and a
        // 0.5 combo factor.
        _nApopScore = nScore / 10;
        _fComboApopScore = nCombo * 0.1f;
    }

    /// <summary>
    /// A null list clears all four flags; a list only ever sets flags and ignores unknown codes.
    /// Flags from an earlier call therefore stay set unless GameClear or a null call reset them
    /// first.
    /// </summary>
    public static void SetItemInfo(List<stINFO_EQUIPPLAYITEM> listItem)
    {
        if (listItem == null)
        {
            _bUseItem_FeverBomb = false;
            _bUseItem_ChangeBomb = false;
            _bUseItem_Fever = false;
            _bUseItem_Time = false;
        }
        else
        {
            for (int i = 0; i < listItem.Count; i++)
            {
                if (listItem[i].szCODE == "CID0001")
                {
                    _bUseItem_FeverBomb = true;
                }
                else if (listItem[i].szCODE == "CID0002")
                {
                    _bUseItem_ChangeBomb = true;
                }
                else if (listItem[i].szCODE == "CID0003")
                {
                    _bUseItem_Time = true;
                }
                else if (listItem[i].szCODE == "CID0004")
                {
                    _bUseItem_Fever = true;
                }
            }
        }
    }

    public GAME_STEP GetGameStep()
	{
		return _GameStep;
	}

	public bool GetIs5Sec()
	{
		return _b5Sec;
	}

	public UISprite GetGameBack()
	{
		return _sprGameBack;
	}

	public GAME_MODE GetGameMode()
	{
		return _GameMode;
	}
	
	public Animation GetGoTextAnimation()
	{
		// Looks the component up on every call rather than caching it.
		return _sprGoText.GetComponent<Animation>();
	}
	
	public UISprite GetGoTextSprite()
	{
		return _sprGoText;
	}
	
	public Animation GetReadyTextAnimation()
	{
		return _sprReadyText.GetComponent<Animation>();
	}
	
	public UISprite GetReadyTextSprite()
	{
		return _sprReadyText;
	}
	
	public Animation GetTimeOverTextAnimation()
	{
		return _sprTimeOverText.GetComponent<Animation>();
	}
	
	public UISprite GetTimeOverTextSprite()
	{
		return _sprTimeOverText;
	}
	
	/// <summary>
	/// Only stores the step; it does not touch _bPause, the clock or any sound.
	/// </summary>
	public void SetGameStep(GAME_STEP step)
	{
		_GameStep = step;
	}

	public void SetPause(bool bPause)
	{
		_bPause = bPause;
	}

	/// <summary>
	/// Restores the step saved by OnPause; the caller must also call SetPause(false), or _fSysTime
	/// stays frozen and GameProc never runs.
	/// </summary>
	public void SetBackupGameStep()
	{
		_GameStep = _BackupGameStep;
	}

	/// <summary>
	/// The sprite name is built from the number. Balloon plays the manager's own animation and
	/// stops the cat's, NONE does the reverse, and any other type stops both.
	/// </summary>
	public void SetBombCat(int nType)
	{
		_sprBomb_Cat.spriteName = "I_Cat_" + nType.ToString();

		if (nType == (int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_BALLOON)
		{
			_sprBomb_Cat.animation.Stop();
			gameObject.animation.Play();
		}
		else if (nType == (int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_NONE)
		{
			gameObject.animation.Stop();
			_sprBomb_Cat.animation.Play();
		}
		else
		{
			gameObject.animation.Stop();
			_sprBomb_Cat.animation.Stop();
		}
	}

	void Awake()
	{
		Instance = this;
		// Stops the BGM coming from the previous scene before the round's own sounds start in
		// GameStartAniStart.
		SoundBGM.Instance.StopBGM();

        if (gPTBuffer.GameStartInfo == null)
        {
            _bIsGuest = true;
        }
        else
        {
            _bIsGuest = false;
        }
        // Keeps Update and the clock running while the app is unfocused.
        Application.runInBackground = true;
    }

	void Start ()
	{
		// Config stores volume in thousandths, so a stored 750 becomes 0.75 for both the BGM
		// channel and the effects.
		GameSound.Instance.volume((int)SOUND_TYPE.SOUND_BGM, Config.getInt(CONFIGIDX.OPTION_VOLUME) / 1000.0f);
		
		GameSound.Instance.volume(Config.getInt(CONFIGIDX.OPTION_VOLUME) / 1000.0f);

		if (Config.getInt(CONFIGIDX.SOUND_BGM) == 0)
		{
			GameSound.Instance.mute((int)SOUND_TYPE.SOUND_BGM, true);
		}
		
		if (Config.getInt(CONFIGIDX.SOUND_EFFECT) == 0)
		{
			GameSound.Instance.mute(true);
		}

		SetLanguage();
        
        GameStartInit();
    }

	/// <summary>
	/// Entry point for the first round (from Start) and for restarts. Init must run before Start
	/// because GameStart reads the item flags that Init fills.
	/// </summary>
	public void GameStartInit(bool bIsRestart = false)
	{
		GameInit(bIsRestart);

		GameStart();
	}

    public void GameInit(bool bIsRestart = false)
    {
        // Runs first because it clears the item flags that SetItemInfo only ever sets to true.
        GameClear();

        if (!_bIsGuest)
        {
            // Equipped items are applied only to the first round; a restart passes null, so it
            // gets no item effects, but it keeps the server's score values.
            if (!bIsRestart)
            {
                SetItemInfo(gPTBuffer.GameStartInfo.lEQUIPITEM);
                SetScoreInfo(gPTBuffer.GameStartInfo.nSETVALUE1, gPTBuffer.GameStartInfo.nSETVALUE2);
            }
            else
            {
                SetItemInfo(null);
                SetScoreInfo(gPTBuffer.GameStartInfo.nSETVALUE1, gPTBuffer.GameStartInfo.nSETVALUE2);
            }
        }
        else
        {
            SetItemInfo(null);
            // Guests have no start info, so built-in score constants are used.
            SetScoreInfo(Contents.APOP_SCORE, Contents.COMBO_SCORE);
        }

        // Picks the fourth UISprite under the background node by child order; EnabledObjects
        // toggles the first three of the same list.
        UISprite[] sprs = GameObject.Find("PANEL_MAIN_OBJ/P_BACK_IMG").GetComponentsInChildren<UISprite>();

        sprs[3].GetComponent<TweenColor>().enabled = false;

        sprs[3].enabled = true;

        _GameStep = GAME_STEP.IS_START_WAIT;
        _GameMode = GAME_MODE.MODE_NORMAL;

        _sprPlayTime_1.enabled = true;
        _sprPlayTime_10.enabled = true;
        _sprPlayTime_Bar.enabled = true;
        _sprBomb_Bar.enabled = true;

        _sprFever_Up.enabled = false;
        _sprFever_Down.enabled = false;

        _fGamePlayTime = 60.0f;
        _fFeverStartTime = 0.0f;
        _fPlayTime = 0.0f;
        _fPauseTime = 0.0f;
        _fSendPlayTime = 0.0f;
        _fSendPauseTime = 0.0f;
        _bPause = false;
        _bResultReady = false;
        _bBasicTimeOver = false;
        _bNoTime = false;
        _b5Sec = false;
        _bLastBonusSound = false;

        _nScore = 0;
        _nBonusScore = 0;
        _nFeverCnt = 0;
        _nFeverBackupCnt = 0;
        _nBonusScore = 0;
        _nFeverSoundCnt = 0;

        // Resets the cat sprite and animations to the idle state.
        SetBombCat((int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_NONE);
        ScoreClear();

        // Draws a zero score. Because ScoreClear has just emptied the log, this also leaves a
        // single zero entry at the start of the score log.
        SetScore(0, 0, true, false);
        // Hides the cash, coin and experience panels for the round.
        SetUserInfo(false);

        // GameOver hides the small combo popup, so it is reactivated here for the next round.
        _objSmallCombo.SetActive(true);
    }

	public void GameStart()
	{
		// Stamps the clock so GameProc's 2-second ready/go wait counts from here.
		_fStartTime = _fSysTime;
		_fElapsedTime = _fSysTime;

         _Game_Board.Board_Init();

		// Hands the fever-bomb and change-bomb item flags to the board after its init.
		_Game_Board.SetBombItemInfo(_bUseItem_FeverBomb, _bUseItem_ChangeBomb);

		GameStartAniStart();

        // Set last so Update only starts ticking once the board is initialised.
        _bResourceLoadChecked = true;
    }

    public void GameClear()
    {
        g_AniMgr.clear();
        g_NewAniMgr.clear();

        // Ends any running fever, which also clears its particles, sounds and combo display and
        // sets the mode back to normal.
        FeverModeStop();

        ScoreClear();

        _bUseItem_FeverBomb = false;
        _bUseItem_ChangeBomb = false;
        _bUseItem_Fever = false;
        _bUseItem_Time = false;
        _bResourceLoadChecked = false;
    }

	/// <summary>
	/// Order matters: the clock advances first, animations are stepped with the new value, then
	/// game logic and input run.
	/// </summary>
	void Update()
	{
        if (!_bResourceLoadChecked)
        {
            return;
        }

		// 퍼즈일때는 _fSysTime 갱신 안함.
		if (!_bPause)
			_fSysTime += Time.deltaTime;
		else
			_fSendPauseTime += Time.deltaTime;

		// Counted in real time regardless of the clock's pause state, but only while the step is
		// IS_PLAYING.
		if (_GameStep == GAME_STEP.IS_PLAYING)
		{
			_fSendPlayTime += Time.deltaTime;
		}
		
		if (g_AniMgr != null)
			g_AniMgr.Aniprocess(_fSysTime);
		
		if (g_NewAniMgr != null)
			g_NewAniMgr.Aniprocess(_fSysTime);

		GameProc();
		
		InputProc();
	}

	public void GameProc()
	{
		// Throttle: with the clock at 5.03 and the delay at 5.00 the pass runs and the delay
		// becomes 5.13, so a frame at 5.06 returns. While paused the clock does not move, so every
		// pass returns here.
		if (_fSysTime > _fProcessDelay)
			_fProcessDelay = _fSysTime + 0.1f;
		else
			return;

		// Once in RESULT nothing further is processed, not even the board.
		if (_GameStep == GAME_STEP.IS_RESULT)
			return;

		if (_GameStep == GAME_STEP.IS_START_WAIT)
		{
			// After 2 s of ready/go, play begins and _fStartTime becomes the play-time baseline.
			if (_fStartTime + 2.0f < _fSysTime)
			{
				_fStartTime = _fSysTime;
				_GameStep = GAME_STEP.IS_PLAYING;

				_Game_Board.SetClickTime(_fSysTime);

				// The fever item starts fever at once with a board combo of 10. _fFeverStartTime
				// keeps its reset value of 0 here, so this fever ends when play time reaches 30 s.
				if (_bUseItem_Fever)
				{
					_GameMode = GAME_MODE.MODE_FEVER;
					_Game_Board.SetIsCombo(true);
					FeverModeStart();
					_Game_Board.SetComboCnt(10);
				}
			}
		}
		else if (_GameStep == GAME_STEP.IS_RESULT_WAIT)
		{
			// The first 2 s after GameOver show the time-over text. The last-bonus phase then
			// starts once, playing its sound and text only if bombs remain on the board, and
			// either way re-stamps _fStartTime.
			if (_fStartTime + 2.0f < _fSysTime)
			{
				_sprTimeOverText.enabled = false;

				if (!_bLastBonusSound)
				{
					if (_Game_Board.GetBombList().Count > 0)
					{
						_bLastBonusSound = true;
						GameSound.Instance.play(GAME_SOUNDIDX.VS_LAST_BONUS, 0, false, (int) GAME_SOUND_GROUPIDX.USE_GROUP );
						_sprLastBonusText.animation.Play();
						_fStartTime = _fSysTime;
					}
					else
					{
						_sprLastBonusCat.enabled = false;

						_bLastBonusSound = true;
						_fStartTime = _fSysTime;
					}
				}
			}

			// Two further seconds after that stamp, the cleanup begins and _bResultReady latches,
			// so later passes enter without waiting.
			if (_fStartTime + 1.0f + 1.0f < _fSysTime || _bResultReady == true)
			{
				if (_bLastBonusSound)
				{
					_bResultReady = true;

					List<Point> listBombPoint = _Game_Board.GetBombList();
						
					if (listBombPoint.Count > 0)
					{
						// Breaks one remaining bomb per 0.4 s, re-stamping each time, so the waits
						// below count from the last break.
						if (_fStartTime + 0.4f < _fSysTime && listBombPoint != null)
						{
							_Game_Board.BreakOneBomb(listBombPoint[0].x, listBombPoint[0].y);
							_fStartTime = _fSysTime;
						}
					}
					else
					{
						// 1 s after the last break (or after the bonus stamp if there were no
						// bombs), the loading window opens once; its active check keeps this from
						// repeating.
						if (_fStartTime + 1.0f < _fSysTime && !DLG_LOADING.Instance.gameObject.activeSelf)
						{
							DLG_LOADING.Instance.EnableWindow(true);
							_sprLastBonusCat.enabled = false;
							_sprLastBonusText.enabled = false;
							FeverModeStop();

						}

						// 3 s after that stamp the round ends. Signed-in players send results, and
						// guests hide the HUD and get the result dialog with their score.
						if (_fStartTime + 3.0f < _fSysTime)
						{
							_GameStep = GAME_STEP.IS_RESULT;

                            if (!_bIsGuest)
                            {
                                SendGameResultInfo();
                            }
                            else
                            {
                                DLG_LOADING.Instance.EnableWindow(false);
                                EnabledObjects(false);
                                DLG_RESULT.Instance.SetInfo(_nScore);
								DLG_RESULT.Instance.Show();
							}
						}
					}
				}
			}
		}

		if (_GameMode == GAME_MODE.MODE_FEVER)
		{
			// _fPlayTime only advances while playing, so fever cannot expire during the result
			// wait; the cleanup branch above stops it there instead.
			if (_fFeverStartTime + 30.0f <= _fPlayTime)
			{
				FeverModeStop();
			}
		}

		if (_GameStep == GAME_STEP.IS_PAUSE)
		{
			// Because the throttle returns while _bPause is set, this only adds time when the step
			// is IS_PAUSE but _bPause is false.
			_fPauseTime += (_fSysTime - _fElapsedTime);
			_fElapsedTime = _fSysTime;
			
			return;
		}
		else if (_GameStep == GAME_STEP.IS_PLAYING)
		{
			// With the clock at 40, a start of 10 and 3 s of pause, play time is 27 s.
			_fPlayTime = _fSysTime - _fStartTime - _fPauseTime;
			_fElapsedTime = _fSysTime;
		}

		if (!_bBasicTimeOver)
		{
			// When the base segment ends while playing, the time item restarts the timers for a
			// 5-second segment from now; without it the round is over.
			if (SetPlayTime() == true)
			{
				if (_GameStep == GAME_STEP.IS_PLAYING)
				{
					if (_bUseItem_Time)
					{
						GameSound.Instance.play(GAME_SOUNDIDX.VS_BONUS_TIME, 0, false, (int) GAME_SOUND_GROUPIDX.USE_GROUP );
						_fElapsedTime = 0;
						_fPauseTime = 0;
						_fPlayTime = 0.0f;
						_fGamePlayTime = 5.0f;
						_fStartTime = _fSysTime;
					}
					else
					{
						GameOver();
					}
				}
			}
		}
		else
		{
			// When the bonus segment ends, the timer sprites are hidden before GameOver. After a
			// normal GameOver this branch keeps reporting true, but the step is no longer
			// IS_PLAYING, so nothing more happens.
			if (SetPlayTime() == true)
			{
				if (_GameStep == GAME_STEP.IS_PLAYING)
				{		
					_sprPlayTime_1.enabled = false;
					_sprPlayTime_10.enabled = false;
					_sprPlayTime_Bar.enabled = false;

					GameOver();
					_Game_Board.StopHelpBlockAni();
				}
			}
		}

		// The board is processed on every throttled pass with the current step, including the
		// pause and result-wait steps.
		_Game_Board.Board_Process(_GameStep);
	}

	/// <summary>
	/// Runs every frame, unthrottled and also while paused.
	/// </summary>
	public void InputProc()
	{
		if (Input.GetMouseButtonUp(0))
		{
			_bPress = false;
		}

		if (Input.GetKeyUp(KeyCode.Escape) == true)
		{
			// Escape pauses only during play; see OnBack.
			OnBack();
		}
	}

	public void GameStartAniStart()
    {
        GameSound.Instance.play(GAME_SOUNDIDX.VS_READY_GO, 0, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);
        // Sound index and 2.0 s parameter go to playGround for the looping game BGM.
        GameSound.Instance.playGround(GAME_SOUNDIDX.NS_GAME_BGM, 2.0f, true);
        // Resets text animation speed because OnPause sets it to 0.
        SetTextAnimationSpeed(1.0f);
        _sprGoText.GetComponent<Animation>().Play();
        _sprReadyText.GetComponent<Animation>().Play();
    }

    /// <summary>
    /// Draws the remaining whole seconds as two digits and the bar as the remaining fraction, and
    /// returns true once the segment is used up. With 47.3 s played of 60, 12.7 remain: the digits
    /// show 1 and 2 and the bar is about 0.21.
    /// </summary>
    public bool SetPlayTime()
    {
        int nP_1 = (int)(_fGamePlayTime - _fPlayTime) % 10;
        int nP_10 = (int)(_fGamePlayTime - _fPlayTime) / 10;

        _sprPlayTime_1.spriteName = "PlayTimeNum" + nP_1.ToString();
        _sprPlayTime_10.spriteName = "PlayTimeNum" + nP_10.ToString();

        float fTime;

        if (!_bBasicTimeOver)
        {
            fTime = _fPlayTime / 60.0f;
        }
        else
        {
            fTime = _fPlayTime / 5.0f;
        }

        if (fTime >= 1.0f)
        {
            _sprPlayTime_Bar.fillAmount = 0.0f;
            _bBasicTimeOver = true;

            return true;
        }
        else
        {
            _sprPlayTime_Bar.fillAmount = 1.0f - fTime;
        }
        
        // Warnings fire once per arming: at 10 s left the board gets the medium near-bomb count
        // and the no-time loop starts; at 5 s the large count, the background tween and a harder
        // loop replace it. The flags are not cleared when bonus time starts, so warnings that
        // already fired do not fire again in the 5-second segment.
        if (_fGamePlayTime - _fPlayTime <= 10f && _bNoTime == false)
        {
            _Game_Board.SetAccordBlockCnt((int)(CBoard.NEAR_BOMB_TYPE.NEAR_BOMB_MEDIUM));
            GameSound.Instance.play(GAME_SOUNDIDX.NS_NO_TIME, 0, true, (int)GAME_SOUND_GROUPIDX.NO_TIME_GROUP);
            _bNoTime = true;
        }

        if (_fGamePlayTime - _fPlayTime <= 5f && _b5Sec == false)
        {
            _Game_Board.SetAccordBlockCnt((int)(CBoard.NEAR_BOMB_TYPE.NEAR_BOMB_LARGE));
            _sprGameBack.GetComponent<TweenColor>().enabled = true;
            GameSound.Instance.Stop(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME);
            GameSound.Instance.play(GAME_SOUNDIDX.NS_REAL_NO_TIME, 0, true, (int)GAME_SOUND_GROUPIDX.NO_TIME_GROUP);
            _b5Sec = true;
        }

        return false;
    }

    public void SetBombGauge(int nBoomCnt)
    {
        // Equivalent to nBoomCnt / 100, so 50 gives a half-filled bar and 100 a full one.
        float boom = (100 * nBoomCnt) * 0.0001f;
        _sprBomb_Bar.fillAmount = boom;
    }

    /// <summary>
    /// Zero hides the large counter and resets the fever baseline. Otherwise each digit gets its
    /// own sprite (123 shows 1, 2, 3), a combo sound plays, and fever starts when the combo is 10
    /// or more above the baseline. For example, baseline 0 and combo 10 start fever and move the
    /// baseline to 10.
    /// </summary>
    public void SetCombo(int nComboCnt, Vector3 vPos)
    {
        SetSamllCombo(nComboCnt, vPos);

        if (nComboCnt == 0)
        {
            _sprCombo_1.enabled = false;
            _sprCombo_10.enabled = false;
            _sprCombo_100.enabled = false;
            _sprCombo_Label.enabled = false;

            _nFeverBackupCnt = 0;

            return;
        }

        PlayComboSound(nComboCnt);

        _sprCombo_1.spriteName = "ComboNum" + (nComboCnt % 10).ToString();
        _sprCombo_Label.enabled = true;
        _sprCombo_1.enabled = true;

        if (nComboCnt > 9)
        {
            _sprCombo_10.spriteName = "ComboNum" + (nComboCnt / 10 % 10).ToString();
            _sprCombo_10.enabled = true;
        }

        if (nComboCnt > 99)
        {
            _sprCombo_100.spriteName = "ComboNum" + (nComboCnt / 100).ToString();
            _sprCombo_100.enabled = true;
        }

        if (_GameMode == GAME_MODE.MODE_FEVER)
        {
            // During fever the baseline follows the combo, so the gain below stays 0 and fever
            // cannot restart itself.
            _nFeverBackupCnt = nComboCnt;
        }

        _nFeverCnt = nComboCnt - _nFeverBackupCnt;

        if (_nFeverCnt >= 10)
        {
            _nFeverBackupCnt = nComboCnt;
            _GameMode = GAME_MODE.MODE_FEVER;
            _fFeverStartTime = _fPlayTime;

            FeverModeStart();
        }
    }

    /// <summary>
    /// Same digit logic as the large counter for up to two digits; the popup animation restarts and
    /// the popup moves 40 units above the given position at depth -200.
    /// </summary>
    public void SetSamllCombo(int nComboCnt, Vector3 vPos)
    {
        if (nComboCnt == 0)
        {
            _sprSmallCombo_1.enabled = false;
            _sprSmallCombo_10.enabled = false;
            _sprSmallCombo_Label.enabled = false;

            return;
        }

        _sprSmallCombo_1.spriteName = "SmallComboNum" + (nComboCnt % 10).ToString();
        _sprSmallCombo_Label.enabled = true;
        _sprSmallCombo_1.enabled = true;

        if (nComboCnt > 9)
        {
            _sprSmallCombo_10.spriteName = "SmallComboNum" + (nComboCnt / 10 % 10).ToString();
            _sprSmallCombo_10.enabled = true;
        }

        if (_objSmallCombo.animation.IsPlaying("combo"))
        {
            _objSmallCombo.animation.Stop();
        }

        _objSmallCombo.animation.Play();

        _objSmallCombo.transform.localPosition = new Vector3(vPos.x, (vPos.y + 40), -200);
    }

    /// <summary>
    /// Adds blocks × points × (1 + combo × factor), truncated; bomb and non-bomb clears use the
    /// same formula. With 10 points, factor 0.5, 5 blocks and combo 4 this adds 50 + 4 × 0.5 × 50 =
    /// 150. bIsZero resets the score instead.
    /// </summary>
    public void SetScore(int nComboCnt, int nBlockCnt, bool bIsBomb, bool bIsZero = false)
    {
        if (bIsZero)
        {
            _nScore = 0;
        }
        else if (bIsBomb)
        {
            _nScore += (int)(nBlockCnt * _nApopScore + nComboCnt * _fComboApopScore * (nBlockCnt * _nApopScore));
        }
        else
        {
            _nScore += (int)(nBlockCnt * _nApopScore + nComboCnt * _fComboApopScore * (nBlockCnt * _nApopScore));
        }

        string strScore = Function.int_2_char(_nScore);

        // The old digit sprites are deleted and rebuilt from the new formatted string on every
        // call.
        for (int i = 0; i < _listScore.Count; i++)
        {
            if (_listScore[i] != null)
            {
                Function.Del_spr(_listScore[i]);
            }
        }

        _listScore.Clear();

        stINFO_SCORELOG info = new stINFO_SCORELOG();
        info.nBLOCKCNT = nBlockCnt;
        info.nCURCOMBO = nComboCnt;
        _listScoreLog.Add(info);


        for (int i = 0; i < strScore.Length; i++)
        {
            UISprite Score;

            // A '.' character in the formatted string is drawn with the comma image.
            if (strScore[i] == '.')
            {
                Score = Function.Load_Image(new Point(30, 46), 1, "ScoreNum", "ScoreNumComma", "PANEL_BOARD/OBJ_BOARD/P_SCORE", 100, false);
            }
            else
            {
                Score = Function.Load_Image(new Point(30, 46), 1, "ScoreNum", "ScoreNum" + strScore[i], "PANEL_BOARD/OBJ_BOARD/P_SCORE", 100, false);
            }


            // Right-aligned at 26 units per character: "150" puts its digits at x = -78, -52 and
            // -26.
            Score.transform.localPosition = new Vector3((strScore.Length - i) * -26, -20, 0);
            Score.enabled = true;

            _listScore.Add(Score);
        }

        // Interjections play only for non-bomb clears during fever while the round is running.
        if (_GameMode == GAME_MODE.MODE_FEVER && _GameStep == GAME_STEP.IS_PLAYING && bIsBomb == false)
        {
            PlayInterjectionSound(nBlockCnt);
        }
    }

    /// <summary>
    /// Removes the digit sprites and empties the score log; the log list is the same object a sent
    /// result refers to.
    /// </summary>
    public void ScoreClear()
    {
        for (int i = 0; i < _listScore.Count; i++)
        {
            if (_listScore[i] != null)
            {
                Function.Del_spr(_listScore[i]);
            }
        }

        _listScore.Clear();
        _listScoreLog.Clear();
    }

    /// <summary>
    /// Starts looping two-frame animations on both fever banners, spawns the upper and lower
    /// particle effects, adds a background alpha animation, switches the cat and starts the fever
    /// loop and start sound. FeverModeStop undoes each of these.
    /// </summary>
    public void FeverModeStart()
    {
        AniFrame Ani_FeverUp = new AniFrame();
        Ani_FeverUp.SetFrame("Fever_",2);
        Ani_FeverUp.Setting(_sprFever_Up, 0.5f, 0.0f, -1, false, false);
        Ani_FeverUp.Start(0.0f, 0, 1, true);

        AniFrame Ani_FeverDown = new AniFrame();
        Ani_FeverDown.SetFrame("Fever_", 2);
        Ani_FeverDown.Setting(_sprFever_Down, 0.5f, 0.0f, -1, false, false);
        Ani_FeverDown.Start(0.0f, 0, 1, true);
        
        g_AniMgr.AddAni(_sprFever_Up, Ani_FeverUp, null, null);
        g_AniMgr.AddAni(_sprFever_Down, Ani_FeverDown, null, null);

        _objFeverUp = Function.MakeParticleEffect("FeverEffect", "EFFECT", new Point(0,0), false);
        _objFeverUp.transform.localPosition = new Vector3(-30, 260, 0);

        _objFeverDown = Function.MakeParticleEffect("FeverEffect", "EFFECT", new Point(0,0), true);
        _objFeverDown.transform.localPosition = new Vector3(-30, -400, 0);
        // The lower effect is also turned 90 degrees around the x axis.
        _objFeverDown.transform.localEulerAngles = new Vector3(90, 0, 0);

        AniAlpha Ani_Back = new AniAlpha();
        Ani_Back.Setting(_sprGameBack, 254, 255, 30.0f, 128, 128, 128);
        Ani_Back.Start(0.0f, false);

        g_AniMgr.AddAni(_sprGameBack, Ani_Back, null, null);

        SetBombCat((int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_FEVER);

        GameSound.Instance.play(GAME_SOUNDIDX.NS_FEVER_BGM, 0, true, (int)GAME_SOUND_GROUPIDX.FEVER_GROUP);
        GameSound.Instance.play(GAME_SOUNDIDX.VS_FEVER_START, 0, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);
    }

    /// <summary>
    /// Each piece is checked before it is stopped, so this can also run outside fever, as GameClear
    /// and the end-of-round cleanup do.
    /// </summary>
    public void FeverModeStop()
    {
        GameSound.Instance.Stop(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM);

        if(g_AniMgr.IsHave(_sprFever_Up)){
            g_AniMgr.Stop(_sprFever_Up, true);
        }

        if (g_AniMgr.IsHave(_sprFever_Down))
        {
            g_AniMgr.Stop(_sprFever_Down, true);
        }

        if (g_AniMgr.IsPlaying(_sprGameBack))
        {
            g_AniMgr.Stop(_sprGameBack);
        }

        _sprGameBack.color = new Color(255.0f, 255.0f, 255.0f, 255.0f);

        if (_objFeverUp != null)
        {
            _objFeverUp.GetComponent<ParticleSystem>().Stop();
            Destroy(_objFeverUp);
        }

        if (_objFeverDown != null)
        {
            _objFeverDown.GetComponent<ParticleSystem>().Stop();
            Destroy(_objFeverDown);
        }
        
        SetBombCat((int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_NONE);

        // Resets the board combo and the display; SetCombo(0) also clears the fever baseline.
        _Game_Board.SetComboCnt(0);
        SetCombo(0, new Vector3(0, 0, 0));

        _GameMode = GAME_MODE.MODE_NORMAL;
    }

    /// <summary>
    /// Used by OnPause so fever particles freeze with the game instead of being destroyed.
    /// </summary>
    public void FeverParticlePause()
    {
        if (_objFeverUp != null)
        {
            _objFeverUp.GetComponent<ParticleSystem>().Pause();
        }

        if (_objFeverDown != null)
        {
            _objFeverDown.GetComponent<ParticleSystem>().Pause();
        }
    }

    public void FeverParticlePlay()
    {
        if (_objFeverUp != null)
        {
            _objFeverUp.GetComponent<ParticleSystem>().Play();
        }

        if (_objFeverDown != null)
        {
            _objFeverDown.GetComponent<ParticleSystem>().Play();
        }
    }

    public void FeverParticleStop()
    {
        if (_objFeverUp.gameObject != null)
        {
            _objFeverUp.GetComponent<ParticleSystem>().Stop();
        }

        if (_objFeverDown.gameObject != null)
        {
            _objFeverDown.GetComponent<ParticleSystem>().Stop();
        }
    }

    public void BombParticleSet(int nType)
    {
    }

    /// <summary>
    /// Moves to RESULT_WAIT and stamps _fStartTime, which starts GameProc's 2-second time-over
    /// phase. It also stops all three looping BGMs and disables the pause button so the round can
    /// no longer be paused.
    /// </summary>
    public void GameOver()
    {
        _sprPlayTime_1.enabled = false;
        _sprPlayTime_10.enabled = false;
        _sprPlayTime_Bar.enabled = false;

        _b5Sec = false;
        _bNoTime = false;

        _GameStep = GAME_STEP.IS_RESULT_WAIT;
        _fStartTime = _fSysTime;

        _Game_Board.StopHelpBlockAni();

        // Speed is set back to 1 because a pause may have left it at 0.
        _sprTimeOverText.animation["AniTimeOverText"].speed = 1.0f;
        _sprTimeOverText.enabled = true;
        _sprTimeOverText.GetComponent<Animation>().Play();
        _sprLastBonusCat.animation.Play();

        _sprGameBack.GetComponent<TweenColor>().enabled = false;

        // Resets the background that the 5-second warning tween may have tinted.
        _sprGameBack.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameSound.Instance.Stop(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME);
        GameSound.Instance.Stop(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM);
        GameSound.Instance.Stop(SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM);

        GameSound.Instance.play(GAME_SOUNDIDX.VS_TIME_OVER, 0, false, (int) GAME_SOUND_GROUPIDX.USE_GROUP);

        _btnPause.GetComponentInChildren<UISlicedSprite>().enabled = false;
        _btnPause.isEnabled = false;

        _objSmallCombo.SetActive(false);
    }

	public void StopTextAnimation()
	{
		GetTimeOverTextAnimation().Stop();
		GetGoTextAnimation().Stop();
		GetReadyTextAnimation().Stop();
	}
	
	public void SetTextAnimationSpeed(float fSpeed)
	{
		_sprGoText.animation["AniGoText"].speed = fSpeed;
		_sprReadyText.animation["AniReadyText"].speed = fSpeed;
		_sprTimeOverText.animation["AniTimeOverText"].speed = fSpeed;
	}

    /// <summary>
    /// Called only for signed-in players, since it reads the game start info that guests lack. Play
    /// time is truncated to whole seconds, and the score log list is assigned, not copied.
    /// </summary>
    public void SendGameResultInfo()
    {
        g_ResultInfo.nGAMESCORE = _nScore;
        g_ResultInfo.lSCORELOG = _listScoreLog;
        g_ResultInfo.nPLAYTIME = (int)_fPlayTime;
        g_ResultInfo.nPAUSETIME = (int)_fSendPauseTime;

        g_ResultInfo.nGAMEIDX_H = gPTBuffer.GameStartInfo.nGAMEIDX_H;
        g_ResultInfo.nGAMEIDX_L = gPTBuffer.GameStartInfo.nGAMEIDX_L;
        g_ResultInfo.nLANG = (int)gPTBuffer.curLanguage;
        g_ResultInfo.szID = gPTBuffer.szLoginID;
        g_ResultInfo.szGAMECODE = gPTBuffer.GetGameCode();

        GameSocketProcess.Instance.SendGameResult();
    }

    /// <summary>
    /// Sends the already-filled request again without refreshing any field.
    /// </summary>
    public void ReSendGameResultInfo()
    {
        GameSocketProcess.Instance.SendGameResult();
    }

    public void PlayComboSound(int nComboCnt)
    {
        // Counts above 9 fold into case 0, so in normal mode combos 1 to 9 each play their own
        // clip and every longer combo plays a tenth clip. During fever every fifth call plays one
        // clip and the rest play another.
        if (nComboCnt > 9)
        {
            nComboCnt = 0;
        }

        int nSoundType = Random.Range(0, 3);

        if (_GameMode == GAME_MODE.MODE_FEVER)
        {
            _nFeverSoundCnt++;

            if (_nFeverSoundCnt >= 5)
            {
                GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_9, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                _nFeverSoundCnt = 0;
            }
            else
            {
                GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_10, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
            }
        }
        else
        {
            switch (nComboCnt)
            {
                case 1:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_0, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 2:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_1, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 3:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_2, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 4:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_3, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 5:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_4, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 6:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_5, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 7:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_6, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 8:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_7, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 9:
                    GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_8, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    break;

                case 0:

                    if (_nFeverSoundCnt >= 5)
                    {
                        GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_9, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                        _nFeverSoundCnt = 0;
                    }
                    else
                    {
                        GameSound.Instance.play(GAME_SOUNDIDX.NS_COMBO_10, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
                    }

                    break;

                default:
                    break;
            }
        }
    }

    public void PlayInterjectionSound(int nBlockCnt)
    {
        // 17 to 21 blocks play one of three interjections at random (Range with int bounds returns
        // 0, 1 or 2); 22 or more always plays the same voice clip.
        if (nBlockCnt >= 17 && nBlockCnt < 22)
        {
            int nType = Random.Range(0, 3);

            if (nType == 0)
            {
                GameSound.Instance.play(GAME_SOUNDIDX.VS_INTERJECTION_0, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
            }
            else if (nType == 1)
            {
                GameSound.Instance.play(GAME_SOUNDIDX.VS_INTERJECTION_1, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
            }
            else
            {
                GameSound.Instance.play(GAME_SOUNDIDX.VS_INTERJECTION_2, 0, false, (int)GAME_SOUND_GROUPIDX.COMBO_GROUP);
            }
        }
        else if (nBlockCnt >= 22)
        {
            GameSound.Instance.play(GAME_SOUNDIDX.VS_OH_YES, 0, false, (int)GAME_SOUND_GROUPIDX.VOICE_GROUP);
        }
    }

    /// <summary>
    /// Toggles HUD pieces by their child order under fixed scene paths, then the score panel and
    /// the board blocks; the guest result path uses it to hide the board before the dialog shows.
    /// </summary>
    public void EnabledObjects(bool bEnable)
    {
        UISprite[] sprs = GameObject.Find("PANEL_MAIN_OBJ/P_BACK_IMG").GetComponentsInChildren<UISprite>();
        sprs[0].enabled = bEnable;
        sprs[1].enabled = bEnable;
        sprs[2].enabled = bEnable;

        sprs = GameObject.Find("PANEL_MAIN_OBJ/P_BOARD_BUTTON/B_PAUSE").GetComponentsInChildren<UISprite>();
        sprs[0].enabled = bEnable;

        sprs = GameObject.Find("PANEL_MAIN_OBJ/P_COMBO").GetComponentsInChildren<UISprite>();
        sprs[0].enabled = bEnable;
        sprs[1].enabled = bEnable;
        sprs[2].enabled = bEnable;

        sprs = GameObject.Find("PANEL_BOARD/OBJ_BOARD/P_BOMB").GetComponentsInChildren<UISprite>();
        sprs[0].enabled = bEnable;
        sprs[1].enabled = bEnable;
        sprs[2].enabled = bEnable;

        GameObject.Find("PANEL_BOARD/OBJ_BOARD/P_SCORE").SetActive(bEnable);

        _Game_Board.EnabledBlocks(bEnable);
    }

    #region : 유저정보 ( 캐쉬, 코인, 경혐치)
    /// <summary>
    /// 유저정보 그리기.
    /// </summary>
    public void SetUserInfo(bool bShow, R_INFO_GAMERESULTREQ info = null)
    {
        // The panels are always shown or hidden; their values change only when a result is passed
        // in.
        this._objCashInfo.SetActive(bShow);
        this._objCoinInfo.SetActive(bShow);
        this._objExpInfo.SetActive(bShow);

        if (info != null)
        {
            // 캐쉬.(돈)
            // 국내 || (해외 && 안드로이드)
            // 이 두 조건을 제외한 경우(해외 && IOS)는 게임 시작할때 시스템에서 캐쉬값을 받아와서 사용하고. (금액감소는 플랫폼에서 처리.)
            if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) ||
                (!gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) && !gPTBuffer.isPlatformIOS()))
                this._objCashInfo.GetComponentInChildren<UILabel>().text = Function.int_2_char(gPTBuffer.myCashMoney);
            else
                this._objCashInfo.GetComponentInChildren<UILabel>().text = Function.int_2_char(Function.__INT64(info.nGAMEMONEY_H, info.nGAMEMONEY_L));

            // 보유금
            this._objCoinInfo.GetComponentInChildren<UILabel>().text = Function.int_2_char(Function.__INT64(info.nCOIN_H, info.nCOIN_L));

            // 경험치 바
            UISprite expBar = this._objExpInfo.GetComponentsInChildren<UISprite>()[1];

            // Each 64-bit value is combined from its _H and _L parts.
            long exp_start = Function.__INT64(info.stMYLEVEL.nCURLVSTARTPOINT_H, info.stMYLEVEL.nCURLVSTARTPOINT_L);
            long exp_end = Function.__INT64(info.stMYLEVEL.nNEXTLVPOINT_H, info.stMYLEVEL.nNEXTLVPOINT_L);
            long exp_now = Function.__INT64(info.stMYLEVEL.nCURLVPOINT_H, info.stMYLEVEL.nCURLVPOINT_L);

            UILabel[] labels = this._objExpInfo.GetComponentsInChildren<UILabel>();
            // Progress within the current level: start 1000, next 2000 and current 1250 give 25%,
            // and the bar is scaled to 120 × 0.25 = 30 on x.
            labels[0].text = (int)((float)(exp_now - exp_start) / (float)(exp_end - exp_start) * 100) + "%";
            labels[1].text = info.stMYLEVEL.nCURLEVEL.ToString();

            expBar.transform.localScale = new Vector3(120 * ((float)(exp_now - exp_start) / (float)(exp_end - exp_start)), expBar.transform.localScale.y, expBar.transform.localScale.z);
        }
    }
    #endregion

    private void SetLanguage()
    {
        // Each text sprite name ends with the current language's enum number, and MakePixelPerfect
        // then resizes the sprite to match the new image.
        _sprGoText.spriteName = "S_Text_Go_" + ((int)gPTBuffer.curLanguage).ToString();
        _sprGoText.MakePixelPerfect();

        _sprReadyText.spriteName = "S_Text_Ready_" + ((int)gPTBuffer.curLanguage).ToString();
        _sprReadyText.MakePixelPerfect();

        _sprLastBonusText.spriteName = "S_TEXT_LAST_BONUS_" + ((int)gPTBuffer.curLanguage).ToString();
        _sprLastBonusText.MakePixelPerfect();

        _sprTimeOverText.spriteName = "S_Text_Gameover_" + ((int)gPTBuffer.curLanguage).ToString();
        _sprTimeOverText.MakePixelPerfect();
    }

    public void OnBlockClick(GameObject obj)
    {
        // One click per press during play. _bPress is set even when the object is not a board
        // block, so the next click waits for mouse-up.
        if (_GameStep == GAME_STEP.IS_PLAYING && _bPress == false)
        {
            _bPress = true;

            CBlock cBlock = _Game_Board.FindBlock(obj);

            if (cBlock == null)
                return;

            // Both bomb types go to the bomb handler; every other block type goes to the normal
            // click handler.
            if (cBlock.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB ||
                cBlock.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB)
            {
                _Game_Board.ClickedBomb(obj, _GameStep, _GameMode);
            }
            else
            {
                _Game_Board.ClickedBlock(obj, _GameStep, _GameMode);
            }
        }
    }

    public void OnPause()
    {
        // Freezes the clock and saves the step for SetBackupGameStep before switching to IS_PAUSE.
        _bPause = true;

        _BackupGameStep = _GameStep;
        _GameStep = GAME_STEP.IS_PAUSE;

        FeverParticlePause();
        _Game_Board.PauseBombParticle();

        // Freezes the three text animations; GameStartAniStart and GameOver reset their speed to
        // 1.
        _sprGoText.animation["AniGoText"].speed = 0.0f;
        _sprReadyText.animation["AniReadyText"].speed = 0.0f;
        _sprTimeOverText.animation["AniTimeOverText"].speed = 0.0f;

        GameSound.Instance.Pause(SOUND_TYPE.SOUND_BGM, GAME_SOUNDIDX.NS_GAME_BGM);

        // The pause dialog's flags record which looping sounds were paused here, alongside the
        // game BGM.
        if (GameSound.Instance.isPlaying(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM))
        {
            GameSound.Instance.Pause(SOUND_TYPE.SOUND_MIDDLE_BGM, GAME_SOUNDIDX.NS_FEVER_BGM);
            DLG_PAUSE.Instance._bFeverBGM = true;
        }

        if (GameSound.Instance.isPlaying(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME))
        {
            GameSound.Instance.Pause(SOUND_TYPE.SOUND_MIDDLE_BGM2, GAME_SOUNDIDX.NS_NO_TIME);
            DLG_PAUSE.Instance._bNoTimeBGM = true;
        }

        // The warning tween is stopped only if the 5-second warning is active.
        if (_b5Sec)
        {
            _sprGameBack.GetComponent<TweenColor>().enabled = false;
        }

        DLG_PAUSE.Instance.Show();
    }

    public void OnApplicationPause(bool pause)
    {
        // Unity passes false when the app returns to the foreground, so play is paused on return
        // if it was running and no pause dialog is open.
        if (!pause && !DLG_PAUSE.Instance.gameObject.activeSelf && _GameStep == GAME_STEP.IS_PLAYING)
        {
            OnPause();
        }
    }

    public void OnBack()
    {
        // Escape and back only pause during active play with no pause dialog already open.
        if (!DLG_PAUSE.Instance.gameObject.activeSelf && _GameStep == GAME_STEP.IS_PLAYING)
        {
            OnPause();
        }
    }
}
