/*
 * Level-up dialog that shows the new level, a coin amount and a bonus percentage, and fades in a
 * backdrop while it is open. The coin and bonus are drawn one sprite per character. SetInfo stores
 * the values and must run before Show. Show then sets the labels, plays the sound, animation and
 * particles, and rebuilds both digit rows. Update raises the backdrop alpha and OnDisable resets
 * it, so each opening fades in from zero. DLG_RANK opens this dialog through the static Instance.
 */
using UnityEngine;

using System.Collections.Generic;



public class DLG_LEVEL : MonoBehaviour 
{
	//=====================================================================================
	public static DLG_LEVEL Instance;

	public GameObject		_objTwinkleEffect;
	public UILabel			_lbLevel;
	public UILabel			_lbOkButton;

	public UISprite			_sprLevelText;
	public UISprite			_sprBackLight;
	public UISprite			_sprWallScreen;
	public UISprite			_sprMax;
	public UISprite			_sprBonusScore;

	private	float			_fWallScreenAlpha;
	private	float			_fTwinkleDeley;

	private	int				_nCoin;
	private	float			_fBonus;

	private List<UISprite>		_listBonus				= new List<UISprite>();
	private List<UISprite>		_listCoin				= new List<UISprite>();

	//=====================================================================================
	void Awake () 
	{
		Instance	= this;
		// Stopped here so the effect does not run until Show starts it.
		_objTwinkleEffect.GetComponent<ParticleSystem>().Stop();
	}
	//=====================================================================
	// Use this for initialization
	void Start () 
	{
		// Hidden on its first frame; Awake has already set Instance, so callers can still reach
		// the dialog and call Show.
		gameObject.SetActive(false);
	}
	//=====================================================================================
	void OnEnable () 
	{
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
		// Adds 0.01 per frame until the alpha passes 0.5, so the fade takes about 50 frames and
		// depends on frame rate rather than time.
		if( _fWallScreenAlpha <= 0.5f && gameObject.activeSelf )
		{
			_fWallScreenAlpha	+= 0.01f;
			SetWallScreenAlpha(_fWallScreenAlpha);
		}
	}
	//=====================================================================================
	void	OnOK()
	{
		_objTwinkleEffect.GetComponent<ParticleSystem>().Stop();
		// Loads the scene by the name SCMainHome, so a scene with that name must be in the build
		// settings.
		Application.LoadLevel("SCMainHome");
	}
	//=====================================================================================
	public	void Show()
	{
		SetLanguage();

		// Centres the dialog and gives it a fixed z of -400, not a depth from DLG_MANAGER's
		// layering.
		gameObject.transform.localPosition	= new Vector3(0.0f,0.0f,-400.0f);
		gameObject.SetActive(true);

		GameSound.Instance.play( GAME_SOUNDIDX.NS_LEVEL_UP, 0.0f, false, (int)GAME_SOUND_GROUPIDX.USE_GROUP);
		
		animation.Play();

		// Both rows read _nCoin and _fBonus, so they show whatever the last SetInfo call stored.
		SetCoin();
		SetBonus();

		_objTwinkleEffect.GetComponent<ParticleSystem>().Play();
	}
	//=====================================================================================
	public	void SetInfo(int nLevel, int nCoin, float fBonus)
	{
		_lbLevel.text	= nLevel.ToString();
		_nCoin			= nCoin;
		_fBonus 		= fBonus; 

		// With no GameStartInfo in gPTBuffer, the passed coin and bonus are replaced by the fixed
		// values 900 and 29.2.
		if( gPTBuffer.GameStartInfo == null )
		{
			_nCoin			= 900;
			_fBonus			= 29.2f;
		}
	}
	//=====================================================================
	public void SetBonus()
	{
		// The text comes from float.ToString; for example, 29.2 gives "29.2%" and becomes one
		// sprite per character.
		string strBonus	= _fBonus.ToString() + "%";
		
		// Sprites from the previous Show are deleted first so that repeated calls do not stack
		// digits; entries Unity reports as null are skipped.
		for ( int i = 0; i < _listBonus.Count; ++i)
		{
			if( _listBonus [i] != null)
			{
				Function.Del_spr(_listBonus[i]);
			}
		}
		_listBonus.Clear ();
		
		for ( int i = 0; i < strBonus.Length; ++i)
		{
			UISprite	numSpr;			

			if( strBonus[i] == '%' )
			{
				// The percent sprite is wider and sits 8 to the right of its slot. Tracing
				// "29.2%": the characters '2', '9' and '.' land at x 0, 20 and 40, the second '2'
				// at 60, and '%' at 4*20+8 = 88.
				numSpr = Function.Load_Image(new Point(41, 25), 1, "RankNum", "RankNumPercent", 
				                             "PANEL_MAIN/DLG_LEVEL/P_BONUS", 100, false);

				numSpr.transform.localPosition = new Vector3( i * 20 + 8, 0, 0);
			}
			else if( strBonus[i] == '.' )
			{
				numSpr = Function.Load_Image(new Point(23, 25), 1, "RankNum", "RankNumComma", 
				                             "PANEL_MAIN/DLG_LEVEL/P_BONUS", 100, false);
				
				numSpr.transform.localPosition = new Vector3( i * 20, 0, 0);
			}		
			else
			{
				// Any other character is loaded by the name "RankNum" plus that character, so each
				// possible character needs a sprite with that name.
				numSpr = Function.Load_Image(new Point(23, 25), 1, "RankNum", "RankNum" + strBonus[i], 
				                             "PANEL_MAIN/DLG_LEVEL/P_BONUS", 100, false);
				
				numSpr.transform.localPosition = new Vector3( i * 20, 0, 0);
			}				
			
			numSpr.enabled = true;
			
			_listBonus.Add(numSpr);			
		}
	}
	//=====================================================================
	public void SetCoin()
	{
		// A '.' in the output of Function.int_2_char gets the comma sprite; everything else is
		// treated as a digit.
		string	strCoin	= Function.int_2_char(_nCoin);
		
		for ( int i = 0; i < _listCoin.Count; ++i)
		{
			if( _listCoin [i] != null)
			{
				Function.Del_spr(_listCoin[i]);
			}
		}
		
		_listCoin.Clear ();
		
		// Walks the string from its last character. Placement depends only on i, so this order
		// only decides the order of _listCoin, which ends up last character first.
		for ( int i = strCoin.Length - 1; i >= 0; --i)
		{
			UISprite	numSpr;			

			if( strCoin[i] == '.' )
			{
				numSpr = Function.Load_Image(new Point(30, 40), 1, "RankNum", "RankNumComma", 
				                             "PANEL_MAIN/DLG_LEVEL/P_COIN", 100, false);
			}		
			else
			{
				numSpr = Function.Load_Image(new Point(30, 40), 1, "RankNum", "RankNum" + strCoin[i], 
				                             "PANEL_MAIN/DLG_LEVEL/P_COIN", 100, false);
			}
			
			// The start offset depends on the string length, with a step of 25 per character. For
			// example, a length of 3 puts the characters at -20, 5 and 30; every length above 5
			// uses the -60 offset.
			if( strCoin.Length == 1 )
			{
				numSpr.transform.localPosition = new Vector3( 0, 0, 0);
			}
			else if( strCoin.Length == 2 )
			{
				numSpr.transform.localPosition = new Vector3( -10 + i * 25, 0, 0);
			}
			else if( strCoin.Length == 3 )
			{
				numSpr.transform.localPosition = new Vector3( -20 + i * 25, 0, 0);
			}
			else if( strCoin.Length == 4 )
			{
				numSpr.transform.localPosition = new Vector3( -40 + i * 25, 0, 0);
			}
			else if( strCoin.Length == 5 )
			{
				numSpr.transform.localPosition = new Vector3( -50 + i * 25, 0, 0);
			}			
			else
			{
				numSpr.transform.localPosition = new Vector3( -60 + i * 25, 0, 0);
			}
			
			numSpr.enabled = true;
			
			_listCoin.Add(numSpr);	
		}

	}
	//=====================================================================================
	public void SetLanguage()
	{
		// Called from Show, so the OK text is refreshed in the current language each time the
		// dialog opens.
		_lbOkButton.text	= GAMETEXT.get(GAME_TEXT_IDX.T_B_OK);

		_sprBonusScore.enabled  = true;
		_sprMax.enabled	   		= true;
	}
	//=====================================================================================
	public void SetWallScreenAlpha(float fAlpha)
	{
		// Only the alpha varies; the backdrop colour stays white.
		_sprWallScreen.color	= new Color(1.0f,1.0f,1.0f,fAlpha);
	}
	//=====================================================================================
}
