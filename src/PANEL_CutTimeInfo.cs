/*
 * Shows remaining time as four digit sprites (hours and minutes) for three seconds at a time, and
 * shows a message box once when the stored time turns negative. cutNowTime is static, so it is
 * shared by all instances and kept across scene loads. SetCutNowTime opens the panel when a value
 * arrives after zero, and Update counts down the three-second window while redrawing the digits
 * about once a second.
 */
using UnityEngine;

public class PANEL_CutTimeInfo : MonoBehaviour {

	public static PANEL_CutTimeInfo Instance = null;
	
	public UIPanel			upCutTimeInfo;
	public UISprite[]		uCutTimeNums;
	
	public UILabel			ulCutTimeInfo;
	
	private bool		ActCutTimeInfo;
	private float		cutTimeDelay;
	private float		cutTimeCheckTick;
	
	/// <summary>
	/// Seconds; 0 means no time is set and a negative value means time is over.
	/// </summary>
	private static int	cutNowTime;

	public static float	cutTimeStartTick;
	
	private bool bGameTimeOver = false;
	
	void Awake()
	{
		Instance = this;
		
		ActCutTimeInfo = false;
		cutTimeDelay = 0;
		cutTimeCheckTick = 0;
		bGameTimeOver = false;
	}

	void Start()
	{
		SetUIText();
		EnableCutTimeInfo(false, 0);
	}
	
	void SetUIText()
	{
		ulCutTimeInfo.text	= LTEXTUI.get(LTEXTUIIDX.COMMON_T_CUTTIME);
	}
	
	void Update()
	{
		if(ActCutTimeInfo)
		{
			cutTimeDelay -= Time.deltaTime;
			cutTimeCheckTick += Time.deltaTime;
			// When the three-second window runs out, the panel hides.
			if(cutTimeDelay < 0) {
				EnableCutTimeInfo(false, 0);
			}
			else if(cutTimeCheckTick > 1) {
				cutTimeCheckTick = 0;
				int nowTime = cutNowTime;
				// Negative time is shown as 00:00.
				if(nowTime < 0) nowTime = 0;
				
				UpdateCutTime(nowTime);
			}
		}


		// bGameTimeOver latches, so the message box appears at most once per instance.
		if(!bGameTimeOver)
		{
			if(isGameTimeOver()) 
			{
				bGameTimeOver = true;
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.T_LIMIT_OVER));
			}
		}
	}
	
	void OnCutTimeCheck()
	{
		ToggleCutTimeWin();
	}
	
	/// <summary>
	/// Example: 3725 s gives min (62 % 60) = 2 and hour 1, so the sprites become NP2, NP0, NP1,
	/// NP0, minute units first. Hours are capped at 99.
	/// </summary>
	void UpdateCutTime(int nowTime)
	{
		int	min = 0;
		int hour = 0;
		
		min = (nowTime / 60) % 60;
		hour = nowTime / 3600;
		if(hour > 99) hour = 99;
		
		uCutTimeNums[0].spriteName = "NP" + (min%10).ToString();
		uCutTimeNums[1].spriteName = "NP" + (min/10).ToString();
		
		uCutTimeNums[2].spriteName = "NP" + (hour%10).ToString();
		uCutTimeNums[3].spriteName = "NP" + (hour/10).ToString();
	}
	
	public void SetCutNowTime(int nowTime)
	{
		int oldTime = cutNowTime;
		cutNowTime = nowTime;
		cutTimeStartTick = 0;

		// The panel opens only on a change away from zero, and ShowCutTimeInfo then shows it only
		// for a positive value.
		if(oldTime == 0)
		{
			ShowCutTimeInfo();
		}
	}
	
	public void EnableCutTimeInfo(bool onOff, int nowTime)
	{
		if(onOff)
		{
			cutNowTime = nowTime;
			
			UpdateCutTime(cutNowTime);
			
			// Sets the panel's visible time to three seconds.
			cutTimeDelay = 3;
			cutTimeCheckTick = 0;
			cutTimeStartTick = 0;
			ActCutTimeInfo = true;
		}
		else
		{
			ActCutTimeInfo = false;
		}
		
		upCutTimeInfo.gameObject.SetActive(onOff);
	}
	
	public void ToggleCutTimeWin()
	{
		if(ActCutTimeInfo)
		{
			EnableCutTimeInfo(false, 0);
			return;
		}
		
		ShowCutTimeInfo();
	}

	/// <summary>
	/// Does nothing when cutNowTime is zero or negative.
	/// </summary>
	public void ShowCutTimeInfo()
	{
		if(cutNowTime > 0)
		{
			int nowTime = cutNowTime;
			if(nowTime < 0) nowTime = 0;
			
			EnableCutTimeInfo(true, nowTime);
		}		
	}
	
	/// <summary>
	/// True only when cutNowTime is negative.
	/// </summary>
	public bool isGameTimeOver()
	{
		if(cutNowTime == 0) return false;
		
		int nowTime = cutNowTime;
		if(nowTime < 0) return true;
		
		return false;
	}
}
