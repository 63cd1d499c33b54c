/*
 * Rank-up result dialog comparing the player with another user. Each side gets an avatar, a
 * nickname, and a rank and score drawn as digit sprites; the player also gets the rank difference.
 * SetInfo stores the data and should get both infos before Show; otherwise Show draws the initial
 * -1 values and the default infos. OnOK then opens DLG_LEVEL if a level-up was flagged, or loads
 * the main home scene. SetRankList separately rewrites the cached rank list in gPTBuffer. The
 * P_USER0 panel holds the other user and P_USER1 holds the player.
 */
using UnityEngine;
using System.Collections.Generic;



public class DLG_RANK : MonoBehaviour 
{
	//=====================================================================================
	public static DLG_RANK Instance;

	private	bool		_bLevelUp;
	private	bool		_bRankUp;
	private	bool		_bBestScore;
	private	bool		_bShow;
	
	private	float		_fWallScreenAlpha;

	public GameObject	_objUser0;
	public GameObject	_objUser0_Score;
	public GameObject	_objUser0_Rank;
	public GameObject	_objUser0_Change;
	public UILabel		_lbUser0_ID;
	public UITexture	_texUser0;


	public GameObject	_objUser1;
	public GameObject	_objUser1_Score;
	public GameObject	_objUser1_Rank;
	public GameObject	_objUser1_Change;
	public UILabel		_lbUser1_ID;
	public UITexture	_texUser1;

	public UISprite		_sprRankText;
	public UILabel		_lbOkButton;
	public UISprite		_sprWallScreen;

	private	List<UISprite>	_listMyRank			= new List<UISprite>();
	private	List<UISprite>	_listUserRank		= new List<UISprite>();
	private	List<UISprite>	_listMyScore		= new List<UISprite>();
	private	List<UISprite>	_listUserScore		= new List<UISprite>();
	private	List<UISprite>	_listRank			= new List<UISprite>();

	/// <summary>
	/// These default instances let Show read nRANK even when SetInfo was skipped or given a null
	/// info.
	/// </summary>
	private	stINFO_RANKINFO _myInfo = new stINFO_RANKINFO();
	private	stINFO_RANKINFO	_userInfo = new stINFO_RANKINFO();

	/// <summary>
	/// -1 marks a value that was never set; SetInfo overwrites all four only when both infos are
	/// non-null.
	/// </summary>
	private	int				_nMyRank		= -1;
	private	int				_nUserRank		= -1;
	private	long			_lMyScore		= -1;
	private	long			_lUserScore		= -1;
	//=====================================================================================
	void Awake () 
	{
		Instance	= this;
	}
	//=====================================================================
	// Use this for initialization
	void Start () 
	{
		gameObject.SetActive(false);
	}
	//=====================================================================================
	void OnDisable()
	{
		_fWallScreenAlpha	= 0.0f;
		SetWallScreenAlpha(_fWallScreenAlpha);
	}
	//=====================================================================================
	// Update is called once per frame
	void Update () 
	{
		// Fades the backdrop to about 0.5 at 0.01 per frame; OnDisable sets it back to zero.
		if( _fWallScreenAlpha <= 0.5f && gameObject.activeSelf )
		{
			_fWallScreenAlpha	+= 0.01f;
			SetWallScreenAlpha(_fWallScreenAlpha);
		}
	}
	//=====================================================================================
	void	OnOK()
	{
		if( _bLevelUp )
		{
			DLG_LEVEL.Instance.Show();
			// With a level-up, the level dialog is shown and this one hidden; otherwise the game
			// goes straight to SCMainHome.
			gameObject.SetActive(false);
		}
		else Application.LoadLevel("SCMainHome");
	}

	//=====================================================================================
	public void SetInfo(bool bLeverUp,stINFO_RANKINFO myInfo, stINFO_RANKINFO userInfo, int nScore )
	{
		_bLevelUp	 = bLeverUp;

		if( myInfo != null && userInfo != null )
		{
			// The other user's avatar goes to P_USER0 and the player's to P_USER1, both at 110 by
			// 110; the second argument is true only when the photo string is non-empty.
			AvtDownloader.Instance.reqAvatar( false, userInfo.szPHOTO.Length > 0 ? true : false, false, userInfo.szPHOTO, GameObject.Find("P_USER0"), _texUser0, 110.0f, 110.0f, false, false , userInfo.nSEX, true );
			AvtDownloader.Instance.reqAvatar( false, myInfo.szPHOTO.Length > 0 ? true : false, false, myInfo.szPHOTO, GameObject.Find("P_USER1"), _texUser1, 110.0f, 110.0f, false, false, myInfo.nSEX, true );

			_lbUser0_ID.text = userInfo.szNICK;
			_lbUser1_ID.text = myInfo.szNICK;
			
			_myInfo		= myInfo;
			_userInfo	= userInfo;

			// The player is shown at the other user's current rank and the other user one place
			// lower; for example, userInfo.nRANK of 5 gives 5 for the player and 6 for the other
			// user.
			_nMyRank	= userInfo.nRANK;
			_nUserRank	= userInfo.nRANK + 1;

			_lMyScore	= nScore;
			// The other user's score is combined by Function.__INT64 from nPOINT_H and nPOINT_L,
			// while the player's score comes from nScore.
			_lUserScore	= Function. __INT64( userInfo.nPOINT_H,  userInfo.nPOINT_L);
				
		}
	}
	//=====================================================================================
	public void Show()
	{		
		SetLanguage();
		_lbOkButton.text	= GAMETEXT.get(GAME_TEXT_IDX.T_B_OK);
		GameSound.Instance.play( GAME_SOUNDIDX.NS_CHANGE_RANK, 0.0f, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);


		gameObject.transform.localPosition	= new Vector3(gameObject.transform.localPosition.x,
		                                                  gameObject.transform.localPosition.y, -400.0f);
		gameObject.SetActive(true);
		
		// All three rows are rebuilt on each Show; the sprites from the previous Show are deleted
		// first.
		SetRank( _nMyRank, _nUserRank);
		SetScore( _lMyScore, _lUserScore);
		// The change is computed from the two infos' nRANK values, not from the ranks drawn above;
		// for example, 12 and 5 give 7.
		SetChangeRank( _myInfo.nRANK, _userInfo.nRANK );		
		
		gameObject.animation.Play();
	}
	//=====================================================================================
	public void SetRank(int nMyRank, int nUserRank)
	{
		string	strMyRank	= Function.int_2_char(nMyRank);
		string	strUserRank	= Function.int_2_char(nUserRank);
		
		
		for ( int i = 0; i < _listMyRank.Count; ++i)
		{
			if( _listMyRank [i] != null)
			{
				Function.Del_spr(_listMyRank[i]);
			}
		}
		_listMyRank.Clear ();
		
		for ( int i = 0; i < _listUserRank.Count; ++i)
		{
			if( _listUserRank [i] != null)
			{
				Function.Del_spr(_listUserRank[i]);
			}
		}                             
		_listUserRank.Clear ();
		
		// Digits are right-aligned: the last character sits at x 0 and each earlier one 30 further
		// left, so "123" puts '3' at 0, '2' at -30 and '1' at -60.
		for ( int i = strMyRank.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr	= Function.Load_Image(new Point(35, 45), 1, "RankNum", "RankNum" + strMyRank[i], 
				                            "PANEL_MAIN/DLG_RANK/P_USER1/P_RANK", 100, false);
			
			numSpr.transform.localPosition = new Vector3( (strMyRank.Length -1 - i) * -30, 0, 0);
			numSpr.enabled = true;
			
			_listMyRank.Add(numSpr);		
		}
		
		for ( int i = strUserRank.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr	= Function.Load_Image(new Point(35, 45), 1, "RankNum", "RankNum" + strUserRank[i], 
				                            "PANEL_MAIN/DLG_RANK/P_USER0/P_RANK", 15, false);
			
			numSpr.transform.localPosition = new Vector3( (strUserRank.Length -1 - i) * -30, 0, 0);
			numSpr.enabled = true;
			
			_listUserRank.Add(numSpr);		
		}
	}
	//=====================================================================================
	public void SetScore(long lMyScore, long lUserScore)
	{
		string	strMyScore	= Function.int_2_char(lMyScore);
		string	strUserScore	= Function.int_2_char(lUserScore);
		
		
		for ( int i = 0; i < _listMyScore.Count; ++i)
		{
			if( _listMyScore [i] != null)
			{
				Function.Del_spr(_listMyScore[i]);
			}
		}
		_listMyScore.Clear ();
		
		for ( int i = 0; i < _listUserScore.Count; ++i)
		{
			if( _listUserScore [i] != null)
			{
				Function.Del_spr(_listUserScore[i]);
			}
		}
		_listUserScore.Clear ();
		
		// Uses the same right alignment with a step of 23; a '.' from int_2_char gets the
		// ScoreNumComma sprite.
		for ( int i = strMyScore.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr;			
	
			if( strMyScore[i] == '.' )
			{
				numSpr = Function.Load_Image(new Point(26, 38), 1, "ScoreNum", "ScoreNumComma", 
				                             "PANEL_MAIN/DLG_RANK/P_USER1/P_SCORE", 100, false);
			}		
			else
			{
				numSpr = Function.Load_Image(new Point(26, 38), 1, "ScoreNum", "ScoreNum" + strMyScore[i], 
				                             "PANEL_MAIN/DLG_RANK/P_USER1/P_SCORE", 100, false);
			}

			numSpr.transform.localPosition = new Vector3( (strMyScore.Length -1 - i) * -23, 0, 0);
			
			numSpr.enabled = true;
			
			_listMyScore.Add(numSpr);			
		}
		
		for ( int i = strUserScore.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr;			
			
			if( strUserScore[i] == '.' )
			{
				numSpr = Function.Load_Image(new Point(26, 38), 1, "ScoreNum", "ScoreNumComma", 
				                             "PANEL_MAIN/DLG_RANK/P_USER0/P_SCORE", 15, false);
			}			
			else
			{
				numSpr = Function.Load_Image(new Point(26, 38), 1, "ScoreNum", "ScoreNum" + strUserScore[i], 
				                             "PANEL_MAIN/DLG_RANK/P_USER0/P_SCORE", 15, false);
			}
			
			numSpr.transform.localPosition = new Vector3( (strUserScore.Length -1 - i) * -23, 0, 0);
			numSpr.enabled = true;
			
			_listUserScore.Add(numSpr);			
		}
	}
	//=====================================================================================
	public void SetChangeRank(int nMyRank, int nUserRank)
	{
		// Positive when the first rank number is the larger one; for example, 12 minus 5 gives 7,
		// drawn as a single '7' at x 0, with any further digits stepping 15 to the left.
		int nRank	= nMyRank - nUserRank;
		
		for ( int i = 0; i < _listRank.Count; ++i)
		{
			if( _listRank [i] != null)
			{
				Function.Del_spr(_listRank[i]);
			}
		}
		_listRank.Clear ();
		
		string	strRank	= Function.int_2_char(nRank);
		for ( int i = strRank.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr;			
			
			if( strRank[i] == '.' )
			{
				numSpr = Function.Load_Image(new Point(21, 27), 1, "InfoNum", "InfoNumComma", 
				                             "PANEL_MAIN/DLG_RANK/P_USER1/P_CHANGE", 100, false);
			}
			else
			{
				numSpr = Function.Load_Image(new Point(21, 27), 1, "InfoNum", "InfoNum" + strRank[i], 
				                             "PANEL_MAIN/DLG_RANK/P_USER1/P_CHANGE", 100, false);
			}
			
			numSpr.transform.localPosition = new Vector3( (strRank.Length -1 - i) * -15, 0, 0);
			numSpr.enabled = true;
			
			_listRank.Add(numSpr);			
		}		
	}
	//=====================================================================================
	public void SetRankList(stINFO_RANKINFO myInfo, stINFO_RANKINFO UserInfo)
	{
		List<stINFO_RANKINFO> listRank = gPTBuffer.INFO_CONNECT.lRANKLIST;
		// myInfo may be the player's own entry of the list, so its old rank is kept first.
		int nOldRank = myInfo.nRANK;
		
		for ( int i = 0; i < listRank.Count; i++) 
		{
			// The logged-in player takes the other user's rank, then the others from that rank to
			// just above the player's old rank move down by one.
			if( listRank[i].szID == gPTBuffer.szLoginID ) {
				listRank[i].nRANK = UserInfo.nRANK;
			}
		}
		
		// With an old rank of 8 and a new rank of 5, the player's entry becomes 5 and other
		// entries ranked 5, 6 and 7 become 6, 7 and 8.
		for ( int i = 0; i < listRank.Count; i++) 
		{
			// Entries are matched by szID, and the player's own entry is excluded so that its new
			// rank is not bumped.
			if( listRank[i].szID != gPTBuffer.szLoginID && listRank[i].nRANK >= UserInfo.nRANK && listRank[i].nRANK < nOldRank )
			{
				listRank[i].nRANK++;
			}			
		}
		
		// The list was changed in place, so its entries are already updated when this assignment
		// runs.
		gPTBuffer.INFO_CONNECT.lRANKLIST = listRank;
	}
	//=====================================================================================
	public void SetLanguage()
	{
		_lbOkButton.text	= GAMETEXT.get(GAME_TEXT_IDX.T_B_OK);

		// The sprite name ends in the numeric value of gPTBuffer.curLanguage, so each language
		// needs its own sprite; MakePixelPerfect then sizes the sprite to match it.
		_sprRankText.spriteName	= "S_Text_RankUp" + ( (int)gPTBuffer.curLanguage ).ToString();
		_sprRankText.MakePixelPerfect();
	}
	//=====================================================================================
	public void SetWallScreenAlpha(float fAlpha)
	{
		// Only the alpha changes; the backdrop stays white.
		_sprWallScreen.color	= new Color(1.0f,1.0f,1.0f,fAlpha);
	}
	//=====================================================================================
}
