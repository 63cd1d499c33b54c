using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game-socket work of the GamePlay scene: the start of a new round on a restart (4073) and the
/// round's result (4075), both with the player's session. A reply is taken in Update:
/// - 4073: kept in gPTBuffer.GameStartInfo, and the round starts again (without the items).
/// - 4075: shown as the guest branch shows a local result, with the server's figures: the
///   HUD's coins, cash and experience (GamePlayMgr.SetUserInfo), then DLG_RESULT.
/// - a refusal (the negated id): its message in DLG_MESSAGE.
/// A request that could not be sent (no connection) opens DLG_REPORT for the result, whose retry
/// sends it again, and DLG_MESSAGE for a start; a connection lost before the reply opens
/// DLG_MESSAGE.
/// </summary>
public class GameSocketProcess : MonoBehaviour
{
	public static GameSocketProcess Instance = null;

	private int		_nWaitID	= 0;		// the request whose reply is awaited, 0 when none
	private bool	_bSent		= false;	// the request went out on an open connection

	void Awake()
	{
		Instance = this;
	}

	public void SendGameStart()
	{
		SendGameStartReq(new List<stINFO_EQUIPPLAYITEM>());
		Wait(4073);
	}

	/// <summary>
	/// The start request (4073) with the items taken into the round: none on a restart, the chosen
	/// boosters from the home's start (MainHomeSocketProcess).
	/// </summary>
	public static void SendGameStartReq(List<stINFO_EQUIPPLAYITEM> lItems)
	{
		S_INFO_GAMESTARTREQ p = new S_INFO_GAMESTARTREQ();
		p.szID = gPTBuffer.szLoginID;
		p.szSID = gPTBuffer.szLoginPW;
		p.nLANG = (int)gPTBuffer.curLanguage;
		p.szGAMECODE = gPTBuffer.GetGameCode();
		p.lEQUIPITEM = lItems;
		p.nDEVICETYPE = gPTBuffer.GET_DEVICETYPE_CODE();
		p.send();
	}

	public void SendGameResult()
	{
		GamePlayMgr.g_ResultInfo.szSID = gPTBuffer.szLoginPW;
		GamePlayMgr.g_ResultInfo.send();
		Wait(4075);
	}

	private void Wait(int nID)
	{
		_nWaitID = nID;
		_bSent = GameSocket.isSent;
	}

	void Update()
	{
		// Read before the queue: a connection closes only after its reply has been queued.
		bool bClosed = !GameSocket.isActive;

		int nID;
		ByteBuffer[] bBuffer;
		while (GameSocket.ReadPacket(out nID, out bBuffer))
		{
			if (nID == 4073)
			{
				_nWaitID = 0;
				gPTBuffer.GameStartInfo = new R_INFO_GAMESTARTREQ(bBuffer);
				DLG_LOADING.Instance.EnableWindow(false);
				GamePlayMgr.GetInstance().GameStartInit(true);
			}
			else if (nID == 4075)
			{
				_nWaitID = 0;
				R_INFO_GAMERESULTREQ info = new R_INFO_GAMERESULTREQ(bBuffer);
				DLG_LOADING.Instance.EnableWindow(false);
				GamePlayMgr.GetInstance().EnabledObjects(false);
				GamePlayMgr.GetInstance().SetUserInfo(true, info);
				DLG_RESULT.Instance.SetInfo(info);
				DLG_RESULT.Instance.Show();
			}
			else if ((nID == -4073 || nID == -4075) && _bSent)
			{
				_nWaitID = 0;
				R_INFO_CONNECTREQERR err = new R_INFO_CONNECTREQERR(bBuffer);
				DLG_LOADING.Instance.EnableWindow(false);
				DLG_MESSAGE.Instance.SetMsg(err.szERRMSG);
				DLG_MESSAGE.Instance.EnableWindow(true);
			}
		}

		if (_nWaitID != 0 && bClosed)
		{
			DLG_LOADING.Instance.EnableWindow(false);
			if (_nWaitID == 4075 && !_bSent)
			{
				DLG_REPORT.Instance.EnableWindow(true);
			}
			else
			{
				DLG_MESSAGE.Instance.SetMsg(GAMETEXT.get(GAME_TEXT_IDX.T_MSG_RECONNECT));
				DLG_MESSAGE.Instance.EnableWindow(true);
			}
			_nWaitID = 0;
		}
	}
}
