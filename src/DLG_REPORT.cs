/*
 * Shows a reconnect prompt. Awake publishes the static Instance and Start hides the object, so it
 * stays hidden until EnableWindow(true) moves it to z -300, activates it and plays its animation.
 * While active, Update raises the alpha of a white backdrop sprite each frame. OnReconnect hides
 * it, shows the loading dialog and asks GamePlayMgr to resend the game result, while OnGameOut
 * calls gPTBuffer.SceneLogin.
 */
using UnityEngine;

public class DLG_REPORT : MonoBehaviour 
{
	public UISprite _sprWallScreen;
	public UILabel _lbMsg;
	public UILabel _lbReconnect;
	public UILabel _lbGameOut;
	
	static public DLG_REPORT Instance = null;
	float _fWallScreenAlpha = 0.0f;
	
	// Use this for initialization
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		_fWallScreenAlpha = 0.0f;
		SetWallScreenAlpha(0.0f);
	}

	// Update is called once per frame
	void Update () 
	{
		// Alpha grows 0.01 per frame and stops just above 0.5, after about fifty frames.
		if(_fWallScreenAlpha <= 0.5f && gameObject.activeSelf)
		{
			_fWallScreenAlpha +=  0.01f;
			SetWallScreenAlpha(_fWallScreenAlpha);
		}
	}

	public void EnableWindow(bool bEnable)
	{	
		_lbMsg.text = GAMETEXT.get(GAME_TEXT_IDX.T_MSG_RECONNECT);
		_lbGameOut.text = GAMETEXT.get(GAME_TEXT_IDX.T_B_GOTOLOBBY);
		_lbReconnect.text = GAMETEXT.get(GAME_TEXT_IDX.T_B_TRY);
		if(bEnable)
		{
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, -300.0f);
			gameObject.SetActive(true);
			gameObject.animation.Play();
		}
		else
		{
			gameObject.SetActive(false);
		}
		
	}
	
	public void SetWallScreenAlpha(float fAlpha)
	{
		_sprWallScreen.color = new Color(1.0f,1.0f,1.0f,fAlpha);
	}

	public void OnReconnect()
	{
		gameObject.SetActive(false);
		DLG_LOADING.Instance.EnableWindow(true);
		GamePlayMgr.GetInstance().ReSendGameResultInfo();
	}
	public void OnGameOut()
	{
		gPTBuffer.SceneLogin();
	}
}
