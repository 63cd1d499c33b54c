/*
 * Shows the end-of-game result dialog, drawing score, bonus, best score, coin and experience as
 * rows of digit sprites that roll into place through the shared GamePlayMgr.g_AniMgr while a white
 * backdrop fades in. A caller fills the figures with a SetInfo overload (server result or bare
 * score) and then calls Show, which lays out every row and arms the timed best-score effect that
 * Update polls. OnOK skips any rolling digits to their final values and moves on after half a
 * second, or moves on at once when nothing is rolling. NextScene then opens the rank or level
 * dialog or loads a scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class DLG_RESULT : MonoBehaviour {
	
	public static DLG_RESULT Instance;

	public UILabel _lbOkButton;
	
	int _nLevel = -1;
	int _nScore;
	/// <summary>
	/// _nBestScore holds the server's week-best flag; only the value 1 triggers the full best-score
	/// effect in StartBestScoreAnimation.
	/// </summary>
	int _nBestScore = -1;
	/// <summary>
	/// _nBonusCnt is the score's character count minus the bonus's. SetScore sets it and SetBonus
	/// uses it to raise each bonus digit's roll setting, so SetScore must run first.
	/// </summary>
	int _nBonusCnt = -1;
	/// <summary>
	/// nScoreNumCnt is the formatted score's length; StartBestScoreAnimation waits 0.3 of
	/// GamePlayMgr._fSysTime per character for the score to finish rolling.
	/// </summary>
	int nScoreNumCnt = -1;
	long _lBestScore = -1;
	long _lBonus = -1;
	long _lCoin = -1;
	long _lExp = -1;
	/// <summary>
	/// A value of 1 sends NextScene to the level dialog when there is no rank-up.
	/// </summary>
	int _nLevelUp = -1;
	bool _bRankUp;
	bool _bIsBestScoreStart;
	
	float _fWallScreenAlpha;

	public UISprite[] _sprScoreNum; 			//score num 0 ~ 9(0 & comma map)
	public UISprite _sprCat;					//best record cat
	public UISprite _sprExp;		
	public UISprite _sprCoin;
	public UISprite _sprBestScore;
	public UISprite _sprLevelBonus;
	public UILabel _lbGuestInfoText;

	public GameObject _objBestScore;
	public GameObject _objScore;
	public UISprite _sprWallScreen;
	/// <summary>
	/// SetParticle and StopParticle index ten entries, so the array needs at least ten.
	/// </summary>
	public GameObject[] _objEffect;

	List<UISprite> _listBonus = new List<UISprite>();		//bonus num sprite list
	List<UISprite> _listBestScore = new List<UISprite>();	//best score num sprite list
	List<UISprite> _listExp = new List<UISprite>();			//exp num sprite list
	List<UISprite> _listCoin = new List<UISprite>();		//coin num sprite list

	/// <summary>
	/// Set by SetScore to GamePlayMgr._fSysTime plus 1.5, the same 1.5 offset the score digits
	/// start from.
	/// </summary>
	float _fScoreAniStartTime;
	/// <summary>
	/// StopInfoAni sets _bDeleyStart, after which Update adds Time.deltaTime to _fDeley and calls
	/// NextScene once it passes 0.5.
	/// </summary>
	bool _bDeleyStart;
	float _fDeley;

	#region Intialize
	void Awake()
	{
		Instance = this;
		_fDeley = 0.0f;
		_bDeleyStart = false;
	}

	void Start () {
		// Hidden at start until Show activates it; Awake has already published Instance for other
		// code to call.
		gameObject.SetActive(false);
	}

	void OnEnable()
	{
		// Reset on both enable and disable so each showing fades the backdrop in from zero.
		_fWallScreenAlpha = 0.0f;
		SetWallScreenAlpha(_fWallScreenAlpha);
	}

	void OnDisable()
	{
		_fWallScreenAlpha = 0.0f;
		_bRankUp = false;
		SetWallScreenAlpha(_fWallScreenAlpha);
	}
	#endregion

	#region UpdateFunctions
	void Update () {
		// Alpha grows 0.01 per frame and stops just above 0.5.
		if(_fWallScreenAlpha <= 0.5f && gameObject.activeSelf)
		{
			_fWallScreenAlpha +=  0.01f;
			SetWallScreenAlpha(_fWallScreenAlpha);
		}

		// Polled every frame. It does nothing until Show sets _bIsBestScoreStart, and it clears
		// that flag after firing once.
		StartBestScoreAnimation();

		if(_bDeleyStart)
		{
			_fDeley += Time.deltaTime;
			if(_fDeley > 0.5f)
			{
				NextScene();
				_bDeleyStart = false;
			}
		}
	}

	public void StartBestScoreAnimation()
	{
		if(_bIsBestScoreStart)
		{
			// The effect fires once the score has finished rolling: the start time plus 0.1 per
			// character and twice that again, i.e. 0.3 per character. For a 6-character score
			// shown at time T, _fScoreAniStartTime is T + 1.5, so the effect fires at T + 3.3.
			if(_nBestScore == 1)
			{
				//change to cat image
				if(_fScoreAniStartTime + nScoreNumCnt * 0.1f + 2 * nScoreNumCnt * 0.1f <= GamePlayMgr._fSysTime)
				{
					// The week-best label that Show hid is revealed together with the score,
					// label, shake and cat animations and two sounds.
					_objBestScore.GetComponentInChildren<UISprite>().enabled = true;
					_objScore.animation.Play();
					_objBestScore.animation.Play();
					gameObject.animation.Play("ResultEarthquake");
					_sprCat.animation.Play();
					GameSound.Instance.play(GAME_SOUNDIDX.NS_BEST_RESULT_DLG, 0.5f, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);
					GameSound.Instance.play(GAME_SOUNDIDX.VS_BEST_SCORE, 0.5f, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);
					SoundBGM.Instance.PlayBGM(150000);
					_bIsBestScoreStart = false;
				}
			}
			else
			{
				// Without a week best, only the background music changes, at the same moment.
				if(_fScoreAniStartTime + nScoreNumCnt * 0.1f + 2 * nScoreNumCnt * 0.1f <= GamePlayMgr._fSysTime)
				{
					SoundBGM.Instance.PlayBGM(50000);
					_bIsBestScoreStart = false;
				}
			}
		}
	}

	#endregion

	#region Set Functions

	/// <summary>
	/// Fills the figures from a server result. Rank-up detection compares this game's score against
	/// the cached rank list, and DLG_RANK is told whether a level-up also happened.
	/// </summary>
	public void SetInfo(R_INFO_GAMERESULTREQ info)
	{
		_nScore = info.nGAMESCORE;
		_lBonus = info.nBONUSSCORE;
		_lBestScore = info.nBESTSCORE;
		_lExp = info.nGETEXP;
		_lCoin = info.nGETCOIN;
		_nLevelUp = info.stMYLEVEL.nISLEVELUP;
		_nBestScore = info.nISWEEKBEST;
		// The DLG_LEVEL call below passes nLVUPPER scaled by 0.1, so a value of 250 arrives as
		// 25.0.
		_nLevel = info.stMYLEVEL.nCURLEVEL;

		//set next question level
		DLG_LEVEL.Instance.SetInfo(_nLevel, info.nLVUPCOIN, info.nLVUPPER * 0.1f);

		//set rank info popup
		stINFO_RANKINFO myInfo = FindMyInfo();
		// CheckRankUp returns null when the player is not in the rank list or overtakes nobody,
		// and then no rank dialog is prepared.
		stINFO_RANKINFO rankupInfo = CheckRankUp(myInfo);

		if(rankupInfo != null)
		{
			_bRankUp = true;
			DLG_RANK.Instance.SetInfo((_nLevelUp == 0) ? false : true, myInfo, rankupInfo, _nScore);
		}
		else
		{
			_bRankUp = false;
		}

		// Show re-arms this after SetScore has recorded the new start time.
		_bIsBestScoreStart = false;
	}

	/// <summary>
	/// This overload takes only a score and zeroes every other figure, so the score and bonus don't
	/// roll and there is no week-best effect or rank-up. DLG_LEVEL gets level 0 with 10.0, and the
	/// loading dialog is hidden.
	/// </summary>
	public void SetInfo(int nScore)
	{
		_lBonus = 0;
		_lBestScore = 0;
		_lExp = 0;
		_lCoin = 0;
		_nScore = nScore + (int)_lBonus;
		_nLevelUp = 0;
		_nBestScore = 0;

		DLG_LEVEL.Instance.SetInfo(0, 0, 10.0f);
		DLG_LOADING.Instance.EnableWindow(false);
		DLG_RANK.Instance.SetInfo(true, null,null, 0);
		_bRankUp = false;
		_bIsBestScoreStart = false;
	}

	/// <summary>
	/// Show must follow a SetInfo call, because it lays out every row from the stored figures. A
	/// null gPTBuffer.GameStartInfo is handled as a guest game: the coin and experience icons are
	/// hidden, their digit rows are cleared but not redrawn, and the guest text is shown instead.
	/// </summary>
	public void Show()
	{
		GameSound.Instance.play(GAME_SOUNDIDX.NS_SHOW_RESULT_DLG, 0.0f, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);

		transform.localPosition = new Vector3(0, 0, -400);
		gameObject.SetActive(true);

		SetLanguage();

		if(gPTBuffer.GameStartInfo == null)
		{
			_sprCoin.enabled = false;
			_sprExp.enabled = false;
			_lbGuestInfoText.enabled = true;
			SetExp(true);
			SetCoin(true);
		}
		else
		{
			_sprCoin.enabled = true;
			_sprExp.enabled = true;
			_lbGuestInfoText.enabled = false;
			SetExp();
			SetCoin();
		}
		// SetScore must run before SetBonus, which reads _nBonusCnt, and before the best-score
		// effect is armed, because that effect reads _fScoreAniStartTime and nScoreNumCnt.
		SetScore();
		SetBonus();
		SetBestScore();
		_bIsBestScoreStart = true;

		// The week-best label stays hidden until StartBestScoreAnimation reveals it; SetLanguage
		// above has already chosen its sprite.
		_objBestScore.GetComponentInChildren<UISprite>().enabled = false;
		this.gameObject.animation.Play("ResultDlg");
	}

	void OnOK()
	{
		StopInfoAni();
	}

	void NextScene()
	{
		// Precedence runs rank-up dialog first, then the level-up dialog when _nLevelUp is 1,
		// otherwise a scene load. Non-guests load SCMainHome synchronously; guests reset the
		// background music and load asynchronously, SCMainHome on web and SCLogin elsewhere.
		if(_bRankUp)
		{
			DLG_RANK.Instance.Show();
			gameObject.SetActive(false);
		}
		else if(!_bRankUp && _nLevelUp == 1)
		{
			DLG_LEVEL.Instance.Show();
			gameObject.SetActive(false);
		}
		else
		{
			if(GamePlayMgr._bIsGuest == false)
			{
				Application.LoadLevel("SCMainHome");
			}
			else
			{
				SoundBGM.Instance.PlayBGM(0);
				if(gPTBuffer.isPlatformWeb())
				{
					Application.LoadLevelAsync("SCMainHome");
				}
				else
				{
					Application.LoadLevelAsync("SCLogin");
				}
			}
		}
		
	}

	/// <summary>
	/// Gives each of the ten effects one random start delay between 1 and 5, shared by its first
	/// three ParticleSystem components. GetComponentsInChildren also returns the effect's own
	/// component, so each effect needs at least three across itself and its children.
	/// </summary>
	void SetParticle()
	{
		float ftimeDiv;
		for(int i = 0; i < 10; ++i)
		{
			ftimeDiv = Random.Range(1.0f , 5.0f);
			ParticleSystem[] partList = _objEffect[i].GetComponentsInChildren<ParticleSystem>();
			partList[0].startDelay = ftimeDiv;
			partList[1].startDelay = ftimeDiv;
			partList[2].startDelay = ftimeDiv;
			_objEffect[i].GetComponent<ParticleSystem>().Play();
		}
	}

	void SetScore()
	{
		// Each formatted string may contain '.' characters, which get the comma sprite instead of
		// a digit.
		string sScore = Function.int_2_char(_nScore);            
		string sBonus = Function.int_2_char(_nScore - _lBonus);
		string sLBonus = Function.int_2_char(_lBonus);

		_nBonusCnt = sScore.Length - sLBonus.Length;
		nScoreNumCnt = sScore.Length;

		// sBonus holds the score without the bonus. nExtraCnt is how many more characters the full
		// score has. Sprite index 0 is the rightmost character, so digits are filled from right to
		// left.
		int nExtraCnt = sScore.Length - sBonus.Length;
		// Example: a 6-character score over a 5-character base gives nExtraCnt 1, so sprites 0 to
		// 4 start on base characters and sprite 5 receives sScore[0] in the later loop.
		// _sprScoreNum must hold at least sScore.Length sprites.
		int strPoint = sBonus.Length -1;

		// off 
		for (int i=0 ; i < _sprScoreNum.Length ; ++i)
		{
			_sprScoreNum[i].enabled = false;
		}

		//horizen end to start
		for (int i=0 ; i < sBonus.Length ; ++i)
		{
			// Index strPoint + nExtraCnt - i equals sScore.Length - 1 - i. Each sprite therefore first
			// shows the base digit and then rolls to the full-score digit in the same
			// right-aligned position.
			if(sBonus[strPoint - i] == '.')
			{
				//comma load sprite
				_sprScoreNum[i].spriteName = "ResultNumComma";
			}
			else
			{
				_sprScoreNum[i].spriteName = "ResultNum" + int.Parse(sBonus[strPoint - i].ToString());
				
				//aniNumber
				if(_lBonus != 0)
				{
					// Digits roll only when there is a bonus; with a zero bonus the base already
					// equals the score and the digits stay static. Start offsets grow 0.1 per
					// position leftward from 1.5, so the rightmost digit starts first, while the
					// roll setting (sScore.Length - i) * 2 is largest on the right.
					AniNumber aniNum = new AniNumber();
					aniNum.Setting(_sprScoreNum[i], (sScore.Length - i) * 2,0.1f,false);
					aniNum.Start(1.5f + i * 0.1f, int.Parse(sScore[strPoint + nExtraCnt - i].ToString()),false);
					aniNum.SetFrame("ResultNum",10);
					GamePlayMgr.g_AniMgr.AddAni(_sprScoreNum[i],aniNum);
				}
			}
			
			_sprScoreNum[i].enabled = true;
		}


		//extend scale(")
		if(nExtraCnt > 0)
		{
			// Leading characters that the base lacks are passed to the manager while still
			// disabled, and a comma gets an alpha animation instead of a number roll. The digit
			// offsets continue the leftward 0.1 steps from position sBonus.Length.
			for(int i = 0 ; i < nExtraCnt ; ++i)
			{
				if(sScore[(nExtraCnt-1) - i] == '.')
				{
					_sprScoreNum[sBonus.Length + i].spriteName = "ResultNumComma";
					
					AniAlpha aniA = new AniAlpha();
					aniA.Setting(_sprScoreNum[sBonus.Length + i],254,255,0.2f,255,255,255);
					aniA.Start(1.5f + (sScore.Length - i) * 0.1f,false,false);
					GamePlayMgr.g_AniMgr.AddAni(_sprScoreNum[sBonus.Length + i],aniA);
				}
				else
				{
					AniNumber aniNum = new AniNumber();
					aniNum.Setting(_sprScoreNum[sBonus.Length + i], 2*(nExtraCnt - i) ,0.1f,false);
					aniNum.Start(1.5f + (sBonus.Length + i) * 0.1f, int.Parse(sScore[(nExtraCnt-1) - i].ToString()),false);
					aniNum.SetFrame("ResultNum",10);
					GamePlayMgr.g_AniMgr.AddAni(_sprScoreNum[sBonus.Length + i],aniNum);	
				}
					
			}
		}

		// StartBestScoreAnimation counts its wait from this time.
		_fScoreAniStartTime = GamePlayMgr._fSysTime + 1.5f;
	}

	/// <summary>
	/// Draws the bonus left to right at 20 units per character under P_BONUS, deleting the previous
	/// row first. With a non-zero bonus each digit starts as a 0 sprite and rolls to its value.
	/// Only the rightmost digit is visible at once, and the offsets run from 1.6 for the rightmost
	/// to 1.5 + 0.1 × length for the leftmost.
	/// </summary>
	public void SetBonus()
	{
		string sBonus = Function.int_2_char(_lBonus);

		for(int i = 0; i < _listBonus.Count; ++i)
		{
			if(_listBonus[i] != null)
			{
				Function.Del_spr(_listBonus[i]);
			}
		}

		_listBonus.Clear();

		for (int i = 0 ; i < sBonus.Length ; ++i)
		{
			UISprite sprNum;

			if(sBonus[i] == '.')
			{
				sprNum = Function.Load_Image(new Point(23,29), 1, "ResultNum", "ResultNumComma", "PANEL_MAIN/DLG_RESULT/P_BONUS", 100);
				
				AniAlpha aniA = new AniAlpha();
				aniA.Setting(sprNum,254,255,0.1f,255,255,255);
				aniA.Start(1.5f + (sBonus.Length - i) * 0.1f,false,false);
				sprNum.enabled = false;
				GamePlayMgr.g_AniMgr.AddAni(sprNum,aniA);
			}
			else
			{
				sprNum = Function.Load_Image(new Point(23,29), 1, "ResultNum", "ResultNum0", "PANEL_MAIN/DLG_RESULT/P_BONUS", 100);

				if(_lBonus != 0)
				{
					AniNumber aniNum = new AniNumber();
					// The roll setting grows from left to right and is raised by _nBonusCnt + 2.
					// Example: bonus "500" with _nBonusCnt 2 gives 8, 10 and 12.
					aniNum.Setting(sprNum,2 * (i + _nBonusCnt + 2),0.1f,false);
					
					if(i == sBonus.Length-1)
					{
						sprNum.enabled = true;
					}
					else
					{
						sprNum.enabled = false;
					}

					aniNum.Start(1.5f + (sBonus.Length - i) * 0.1f, int.Parse(sBonus[i].ToString()),false);
					aniNum.SetFrame("ResultNum",10);
					GamePlayMgr.g_AniMgr.AddAni(sprNum,aniNum);
				}
				else
				{
					sprNum.enabled = true;
				}
			}
			
			sprNum.transform.localPosition = new Vector3((i * 20),0,0);
			_listBonus.Add(sprNum);
		}

	}

	/// <summary>
	/// Lays out the coin row centred on P_COIN after deleting the previous row; a guest call only
	/// deletes. The start x is 0, -10 or -20 for 1 to 3 characters and -30 beyond, so 4 characters
	/// sit at -30, -10, 10 and 30, while 5 run from -30 to 50.
	/// </summary>
	public void SetCoin(bool bIsGuest = false)
	{
		string sCoin = Function.int_2_char(_lCoin);
		
		for(int i = 0; i < _listCoin.Count; ++i)
		{
			if(_listCoin[i] != null)
			{
				Function.Del_spr(_listCoin[i]);
			}
		}
		
		_listCoin.Clear();
		
		if(bIsGuest)
		{
			return;
		}

		for (int i = 0 ; i < sCoin.Length ; ++i)
		{
			UISprite sprNum;

			sprNum = Function.Load_Image(new Point(25,31), 1, "InfoNum", sCoin[i] == '.' ? "InfoNumComma" : "InfoNum" + sCoin[i], "PANEL_MAIN/DLG_RESULT/P_COIN", 100);
			
			if(sCoin.Length == 1)
			{
				sprNum.transform.localPosition = new Vector3(0,0,0);
			}
			else if(sCoin.Length == 2)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 10,0,0);
			}
			else if(sCoin.Length == 3)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 20,0,0);
			}
			else
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 30,0,0);
			}

			if(sCoin[i] == '.')
			{
				sprNum.enabled = true;
				_listCoin.Add(sprNum);
				continue;
			}
			// Every digit starts at offset 1 with a roll setting of twice its index; commas are
			// shown at once without animation.
			AniNumber aniNum = new AniNumber();
			aniNum.Setting(sprNum, (i *2),0.3f,false);
			aniNum.Start(1,int.Parse(sCoin[i].ToString()),false);
			aniNum.SetFrame("InfoNum",10);
			GamePlayMgr.g_AniMgr.AddAni(sprNum, aniNum);
			_listCoin.Add(sprNum);
		}
	}

	/// <summary>
	/// Uses the same layout, guest handling and animation as SetCoin, for experience under P_EXP.
	/// </summary>
	public void SetExp(bool bIsGuest = false)
	{
		string sExp = Function.int_2_char(_lExp);
		
		for(int i = 0; i < _listExp.Count; ++i)
		{
			if(_listExp[i] != null)
			{
				Function.Del_spr(_listExp[i]);
			}
		}
		
		_listExp.Clear();

		if(bIsGuest)
		{
			return;
		}

		for (int i = 0 ; i < sExp.Length ; ++i)
		{
			UISprite sprNum;
			
			sprNum = Function.Load_Image(new Point(25,31), 1, "InfoNum", sExp[i] == '.' ? "InfoNumComma" : "InfoNum" + sExp[i], "PANEL_MAIN/DLG_RESULT/P_EXP", 100);
			
			if(sExp.Length == 1)
			{
				sprNum.transform.localPosition = new Vector3(0,0,0);
			}
			else if(sExp.Length == 2)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 10,0,0);
			}
			else if(sExp.Length == 3)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 20,0,0);
			}
			else
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 30,0,0);
			}
			
			if(sExp[i] == '.')
			{
				sprNum.enabled = true;
				_listExp.Add(sprNum);
				continue;
			}
			AniNumber aniNum = new AniNumber();
			aniNum.Setting(sprNum, (i *2),0.3f,false);
			aniNum.Start(1,int.Parse(sExp[i].ToString()),false);
			aniNum.SetFrame("InfoNum",10);
			GamePlayMgr.g_AniMgr.AddAni(sprNum, aniNum);
			_listExp.Add(sprNum);
		}
	}

	/// <summary>
	/// The best score is drawn static and left-aligned at 20 units per character, with no
	/// animation.
	/// </summary>
	public void SetBestScore()
	{
		string sBest = Function.int_2_char(_lBestScore);

		for(int i = 0; i < _listBestScore.Count; ++i)
		{
			if(_listBestScore[i] != null)
			{
				Function.Del_spr(_listBestScore[i]);
			}
		}

		_listBestScore.Clear();
		
		for (int i = 0 ; i < sBest.Length ; ++i)
		{
			UISprite sprNum;
			
			
			if(sBest[i] == '.')
			{
				sprNum = Function.Load_Image(new Point(25,30), 1, "InfoNum", "InfoNumComma", "PANEL_MAIN/DLG_RESULT/P_BESTSCORE", 100);
			}
			else
			{
				sprNum = Function.Load_Image(new Point(25,30), 1, "InfoNum", "InfoNum" + sBest[i], "PANEL_MAIN/DLG_RESULT/P_BESTSCORE", 100);
			}

			sprNum.transform.localPosition = new Vector3((i * 20),0,0);
			sprNum.enabled = true;
			_listBestScore.Add(sprNum);
		}
	}
	#endregion

	void StopParticle()
	{
		for(int i = 0; i < 10; ++i)
		{
			_objEffect[i].GetComponent<ParticleSystem>().Stop();
		}
	}

	public void SetWallScreenAlpha(float fAlpha)
	{
		_sprWallScreen.color = new Color(1.0f,1.0f,1.0f,fAlpha);
	}

	/// <summary>
	/// Returns the first entry of the cached rank list whose szID matches the login ID, or null
	/// when the player is not listed.
	/// </summary>
	public stINFO_RANKINFO FindMyInfo()
	{
		List<stINFO_RANKINFO> list = gPTBuffer.INFO_CONNECT.lRANKLIST;
		for(int i = 0; i < list.Count; ++i)
		{
			if(list[i].szID == gPTBuffer.szLoginID)
			{
				stINFO_RANKINFO info = new stINFO_RANKINFO();
				info = list[i];
				return info;
			}
		}

		return null;
	}

	/// <summary>
	/// A candidate is an entry ranked above the player (smaller nRANK) whose point total, joined
	/// from nPOINT_H and nPOINT_L, is below this game's score. The rank of the first candidate in
	/// list order is looked up again and that entry is returned, or null when there is none.
	/// Example: player rank 5, score 1000, with entries rank 3 at 900 and rank 4 at 800 listed in
	/// that order, gives the rank 3 entry.
	/// </summary>
	public stINFO_RANKINFO CheckRankUp(stINFO_RANKINFO myInfo)
	{
		if(myInfo == null)
		{
			return null;
		}

		List<stINFO_RANKINFO> list = gPTBuffer.INFO_CONNECT.lRANKLIST;

		int nSetRank = -1 ;
		long lOwnerPoint = -1;

		for(int i = 0; i <list.Count; ++i)
		{
			long lPoint = Function.__INT64(list[i].nPOINT_H, list[i].nPOINT_L);
			if(myInfo.nRANK > list[i].nRANK && lPoint < _nScore)
			{
				if(lOwnerPoint == -1)
				{
					nSetRank = list[i].nRANK;
					lOwnerPoint = lPoint;
				}
				else
				{
					if(lOwnerPoint < lPoint)
					{
						lOwnerPoint = lPoint;
					}
				}
			}
		}
		
		if(nSetRank != -1)
		{
			for(int i = 0; i <list.Count; ++i)
			{
				if(list[i].nRANK == nSetRank)
				{
					stINFO_RANKINFO info = new stINFO_RANKINFO();
					info = list[i];
					return info;
				}
			}
			return null;
		}
		else
		{
			return null;
		}
	}

	void StopInfoAni()
	{
		// If neither the bonus sprites nor the last experience and coin digits (which roll longest)
		// have a running animation, the values are already final, so OK moves straight on. This
		// reads _listBonus[0], so the list must not be empty.
		if(GamePlayMgr.g_AniMgr.IsHave(_listBonus[0]) == false
		   && (_listExp.Count == 0 || GamePlayMgr.g_AniMgr.IsHave(_listExp[_listExp.Count - 1]) == false)
		   && (_listCoin.Count == 0 || GamePlayMgr.g_AniMgr.IsHave(_listCoin[_listCoin.Count - 1]) == false))
		{
			NextScene();
			return;
		}

		// From here every row is rebuilt in its final form with no animation. NextScene then waits
		// for Update's half-second delay.
		GamePlayMgr.g_AniMgr.clear(true);
		
		//score
		string sScore = Function.int_2_char(_nScore);
		
		for(int i = 0; i < _sprScoreNum.Length; ++i)
		{
			_sprScoreNum[i].enabled = false;
		}
		
		// Uses the same right-aligned mapping as SetScore: character i goes to sprite
		// sScore.Length - 1 - i.
		for (int i=0 ; i < sScore.Length ; ++i)
		{
			if(sScore[i] == '.')
			{
				_sprScoreNum[sScore.Length-1 - i].spriteName = "ResultNumComma";
			}
			else
			{
				_sprScoreNum[sScore.Length-1 - i].spriteName = "ResultNum" + int.Parse(sScore[i].ToString());
			}
			_sprScoreNum[sScore.Length - 1 - i].enabled = true;
		}

		//bonus
		string sBonus = Function.int_2_char(_lBonus);
		
		for(int i = 0; i < _listBonus.Count; ++i)
		{
			if(_listBonus[i] != null)
			{
				Function.Del_spr(_listBonus[i]);
			}
		}
		
		_listBonus.Clear();
		
		for (int i = 0 ; i < sBonus.Length ; ++i)
		{
			UISprite sprNum;
			
			if(sBonus[i] == '.')
			{
				sprNum = Function.Load_Image(new Point(23,29), 1, "ResultNum", "ResultNumComma", "PANEL_MAIN/DLG_RESULT/P_BONUS", 100);
			}
			else
			{
				sprNum = Function.Load_Image(new Point(23,29), 1, "ResultNum", "ResultNum" + sBonus[i], "PANEL_MAIN/DLG_RESULT/P_BONUS", 100);
			}

			sprNum.enabled = true;
			sprNum.transform.localPosition = new Vector3((i * 20),0,0);
			_listBonus.Add(sprNum);
		}

		//exp
		string sExp = Function.int_2_char(_lExp);

		for(int i = 0; i < _listExp.Count; ++i)
		{
			if(_listExp[i] != null)
			{
				Function.Del_spr(_listExp[i]);
			}
		}
		
		_listExp.Clear();

		for (int i = 0 ; i < sExp.Length ; ++i)
		{
			UISprite sprNum;
			
			sprNum = Function.Load_Image(new Point(25,31), 1, "InfoNum", sExp[i] == '.' ? "InfoNumComma" : "InfoNum" + sExp[i], "PANEL_MAIN/DLG_RESULT/P_EXP", 100);
			
			if(sExp.Length == 1)
			{
				sprNum.transform.localPosition = new Vector3(0,0,0);
			}
			else if(sExp.Length == 2)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 10,0,0);
			}
			else if(sExp.Length == 3)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 20,0,0);
			}
			else
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 30,0,0);
			}
			
			sprNum.enabled = true;
			_listExp.Add(sprNum);
		}

		//coin
		string sCoin = Function.int_2_char(_lCoin);
		
		for(int i = 0; i < _listCoin.Count; ++i)
		{
			if(_listCoin[i] != null)
			{
				Function.Del_spr(_listCoin[i]);
			}
		}
		
		_listCoin.Clear();
		
		for (int i = 0 ; i < sCoin.Length ; ++i)
		{
			UISprite sprNum;
			
			sprNum = Function.Load_Image(new Point(25,31), 1, "InfoNum", sCoin[i] == '.' ? "InfoNumComma" : "InfoNum" + sCoin[i], "PANEL_MAIN/DLG_RESULT/P_COIN", 100);
			
			if(sCoin.Length == 1)
			{
				sprNum.transform.localPosition = new Vector3(0,0,0);
			}
			else if(sCoin.Length == 2)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 10,0,0);
			}
			else if(sCoin.Length == 3)
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 20,0,0);
			}
			else
			{
				sprNum.transform.localPosition = new Vector3((i * 20) - 30,0,0);
			}

			sprNum.enabled = true;
			_listCoin.Add(sprNum);
		}

		_bDeleyStart = true;
	}
	
	/// <summary>
	/// Each image label picks a per-language sprite by appending the integer value of curLanguage,
	/// and MakePixelPerfect resizes it to the new sprite's native size.
	/// </summary>
	void SetLanguage()
	{
		_lbOkButton.text = GAMETEXT.get(GAME_TEXT_IDX.T_B_OK);

		_lbGuestInfoText.text = GAMETEXT.get(GAME_TEXT_IDX.T_MSG_RESULT_GUEST);

		string imgStr = "S_Text_LargeBestScore";
		_objBestScore.GetComponentInChildren<UISprite>().spriteName = imgStr + ((int)gPTBuffer.curLanguage).ToString();
		_objBestScore.GetComponentInChildren<UISprite>().MakePixelPerfect();
		
		imgStr = "S_Text_Score";
		_objScore.GetComponentInChildren<UISprite>().spriteName = imgStr + ((int)gPTBuffer.curLanguage).ToString();
		_objScore.GetComponentInChildren<UISprite>().MakePixelPerfect();
	}
}
