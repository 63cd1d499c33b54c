using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The board of a round: COLS x ROWS cells (CBlock) under PANEL_BOARD/OBJ_BOARD, filled with blocks
/// of five colours and the bombs the gauge brings. It reports every result through GamePlayMgr's
/// own callbacks: SetScore, SetCombo, SetBombGauge and SetBombCat.
///
/// The rules:
/// - Clear: a press on a block clears it with every block of its colour joined to it across a
///   side (not a corner), when they are at least MIN_CLEAR; a lone block stays. In fever the group
///   goes with every block around it (a corner is enough), bombs excepted, and a lone block goes
///   with its neighbours too.
/// - Refill: on the next board tick (every 0.1 s of game time) the blocks above the holes fall
///   down and new blocks of random colours fill the columns from the top. A board with no two
///   joined blocks of one colour and no bomb is dealt again.
/// - Combo: a clear made within COMBO_TIME of the previous one counts one combo more, else the
///   count starts again at 1; each clear scores with its count (SetScore) and shows it (SetCombo).
///   When COMBO_TIME passes with no clear the combo breaks (SetCombo(0)), except in fever, which
///   keeps it until it ends. GamePlayMgr counts ten combos into fever.
/// - Bomb gauge: each cleared block (not those of a bomb) fills GAUGE_PER_BLOCK of the 100-point
///   gauge (SetBombGauge). A full gauge starts over and sends the cat with a balloon
///   (SetBombCat(HELP_BLOCK_BALLOON)), which puts a bomb on a random block at the next tick and goes
///   back after BALLOON_TIME.
/// - Bombs: a bomb clears the square around it, its reach set by SetAccordBlockCnt with a
///   NEAR_BOMB_TYPE (3x3, then 5x5 from 10 s before the end and 7x7 from 5 s); a cross bomb clears
///   its row and its column. A bomb's clear counts a combo and scores as a bomb (SetScore with
///   bIsBomb). Bombs left at time over are broken one by one as the last bonus (BreakOneBomb).
/// - Items: with the fever bomb (CID0001) a bomb the gauge brings during fever is a cross bomb; with
///   the change bomb (CID0002) a bomb also turns the blocks just outside its reach into the colour
///   most of them have.
/// - Hint: after HELP_TIME with no clear, the blocks of a group that can be cleared blink
///   (g_NewAniMgr) until the next clear or time over (StopHelpBlockAni).
/// </summary>
public class CBoard
{
	public enum NEAR_BOMB_TYPE
	{
		NEAR_BOMB_SMALL = 1,		// the reach of a bomb around its cell
		NEAR_BOMB_MEDIUM = 2,
		NEAR_BOMB_LARGE = 3,
	}

	public const string	BOARD_PATH		= "PANEL_BOARD/OBJ_BOARD";
	public const int	COLS			= 8;
	public const int	ROWS			= 8;
	public const int	COLORS			= 5;
	public const int	MIN_CLEAR		= 2;
	public const float	COMBO_TIME		= 1.5f;
	public const float	HELP_TIME		= 3.0f;
	public const float	BALLOON_TIME	= 1.0f;
	public const int	GAUGE_PER_BLOCK	= 5;
	public const float	BLOCK_SIZE		= 70.0f;

	private CBlock[,]		_arrBlock			= null;
	private List<CBlock>	_listHelp			= new List<CBlock>();

	private bool			_bIsCombo			= false;
	private int				_nComboCnt			= 0;
	private float			_fClickTime			= 0.0f;
	private int				_nBombGauge			= 0;
	private int				_nNewBomb			= 0;
	private float			_fBalloonTime		= -1.0f;
	private int				_nAccordBlockCnt	= (int)NEAR_BOMB_TYPE.NEAR_BOMB_SMALL;
	private bool			_bFeverBombItem		= false;
	private bool			_bChangeBombItem	= false;
	private bool			_bBombPaused		= false;

	/// <summary>
	/// A fresh board for a new round (the cells are made once and dealt again), with the combo, the
	/// gauge, the bomb reach, the items and the hint reset.
	/// </summary>
	public void Board_Init()
	{
		if (_arrBlock == null)
		{
			GameObject objBoard = GameObject.Find(BOARD_PATH);
			GameObject objTarget = GamePlayMgr.GetInstance().gameObject;
			_arrBlock = new CBlock[COLS, ROWS];
			for (int x = 0; x < COLS; x++)
			{
				for (int y = 0; y < ROWS; y++)
				{
					Vector3 vPos = new Vector3((x - (COLS - 1) * 0.5f) * BLOCK_SIZE, (y - (ROWS - 1) * 0.5f) * BLOCK_SIZE, 0);
					_arrBlock[x, y] = new CBlock(objBoard, objTarget, x, y, vPos, BLOCK_SIZE);
				}
			}
		}

		StopHelpBlockAni();
		foreach (CBlock block in _arrBlock)
			block.SetType(RandomColor());
		if (!HasMove())
			Shuffle();

		_bIsCombo = false;
		_nComboCnt = 0;
		_fClickTime = GamePlayMgr._fSysTime;
		_nBombGauge = 0;
		_nNewBomb = 0;
		_fBalloonTime = -1.0f;
		_nAccordBlockCnt = (int)NEAR_BOMB_TYPE.NEAR_BOMB_SMALL;
		_bFeverBombItem = false;
		_bChangeBombItem = false;
		_bBombPaused = false;

		GamePlayMgr.GetInstance().SetBombGauge(0);
	}

	public void SetBombItemInfo(bool bFeverBomb, bool bChangeBomb)
	{
		_bFeverBombItem = bFeverBomb;
		_bChangeBombItem = bChangeBomb;
	}

	/// <summary>
	/// The time of the last clear, from which the combo and the hint are timed.
	/// </summary>
	public void SetClickTime(float fTime)
	{
		_fClickTime = fTime;
	}

	public void SetIsCombo(bool bIsCombo)
	{
		_bIsCombo = bIsCombo;
	}

	public void SetComboCnt(int nComboCnt)
	{
		_nComboCnt = nComboCnt;
	}

	/// <summary>
	/// The reach of the bombs: a NEAR_BOMB_TYPE value.
	/// </summary>
	public void SetAccordBlockCnt(int nCnt)
	{
		_nAccordBlockCnt = nCnt;
	}

	/// <summary>
	/// The block of the pressed cell, or null when the cell is empty or not on the board.
	/// </summary>
	public CBlock FindBlock(GameObject obj)
	{
		if (_arrBlock == null)
			return null;
		foreach (CBlock block in _arrBlock)
		{
			if (block.GetObject() == obj)
				return block.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_NONE ? null : block;
		}
		return null;
	}

	public void ClickedBlock(GameObject obj, GamePlayMgr.GAME_STEP step, GamePlayMgr.GAME_MODE mode)
	{
		CBlock block = FindBlock(obj);
		if (step != GamePlayMgr.GAME_STEP.IS_PLAYING || block == null || !block.IsColor())
			return;

		List<CBlock> list = GetGroup(block);
		if (mode == GamePlayMgr.GAME_MODE.MODE_FEVER)
			AddAround(list);
		else if (list.Count < MIN_CLEAR)
			return;

		Clear(list);
		CountCombo();
		GamePlayMgr.GetInstance().SetScore(_nComboCnt, list.Count, false);
		GamePlayMgr.GetInstance().SetCombo(_nComboCnt, obj.transform.localPosition);
		FillGauge(list.Count);
	}

	public void ClickedBomb(GameObject obj, GamePlayMgr.GAME_STEP step, GamePlayMgr.GAME_MODE mode)
	{
		CBlock block = FindBlock(obj);
		if (step != GamePlayMgr.GAME_STEP.IS_PLAYING || block == null || !block.IsBomb())
			return;

		int nCnt = Blast(block);
		CountCombo();
		GamePlayMgr.GetInstance().SetScore(_nComboCnt, nCnt, true);
		GamePlayMgr.GetInstance().SetCombo(_nComboCnt, obj.transform.localPosition);
	}

	/// <summary>
	/// The bombs on the board as cells (x = column, y = row), made afresh at each call.
	/// </summary>
	public List<Point> GetBombList()
	{
		List<Point> list = new List<Point>();
		if (_arrBlock == null)
			return list;
		foreach (CBlock block in _arrBlock)
		{
			if (block.IsBomb())
				list.Add(new Point(block.x, block.y));
		}
		return list;
	}

	/// <summary>
	/// The last bonus: the bomb at the cell goes off and scores with the combo as it stands.
	/// </summary>
	public void BreakOneBomb(int x, int y)
	{
		CBlock block = _arrBlock[x, y];
		if (!block.IsBomb())
			return;
		GamePlayMgr.GetInstance().SetScore(_nComboCnt, Blast(block), true);
	}

	public void StopHelpBlockAni()
	{
		foreach (CBlock block in _listHelp)
		{
			GamePlayMgr.g_NewAniMgr.Stop(block.GetSprite());
			block.GetSprite().alpha = 1.0f;
		}
		_listHelp.Clear();
	}

	public void EnabledBlocks(bool bEnable)
	{
		foreach (CBlock block in _arrBlock)
			block.GetObject().SetActive(bEnable);
	}

	public void PauseBombParticle()
	{
		foreach (CBlock block in _arrBlock)
			block.PauseEffect();
		_bBombPaused = true;
	}

	/// <summary>
	/// The board's tick: refill, the combo's timeout, and while playing the bomb the balloon brings,
	/// the cat's return, the bomb effects after a pause, a new deal when no move is left, the hint.
	/// </summary>
	public void Board_Process(GamePlayMgr.GAME_STEP step)
	{
		if (step == GamePlayMgr.GAME_STEP.IS_START_WAIT || _arrBlock == null)
			return;

		GamePlayMgr mgr = GamePlayMgr.GetInstance();
		float fNow = GamePlayMgr._fSysTime;
		bool bFever = mgr.GetGameMode() == GamePlayMgr.GAME_MODE.MODE_FEVER;

		Drop();

		if (_bIsCombo && !bFever && _fClickTime + COMBO_TIME < fNow)
		{
			_bIsCombo = false;
			_nComboCnt = 0;
			mgr.SetCombo(0, Vector3.zero);
		}

		if (step != GamePlayMgr.GAME_STEP.IS_PLAYING)
			return;

		if (_bBombPaused)
		{
			foreach (CBlock block in _arrBlock)
				block.PlayEffect();
			_bBombPaused = false;
		}

		for (; _nNewBomb > 0; _nNewBomb--)
		{
			List<CBlock> list = new List<CBlock>();
			foreach (CBlock block in _arrBlock)
			{
				if (block.IsColor())
					list.Add(block);
			}
			list[Random.Range(0, list.Count)].SetType(_bFeverBombItem && bFever ? CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB : CBlock.BLOCK_TYPE.BLOCK_TYPE_BOMB);
		}

		if (_fBalloonTime >= 0 && _fBalloonTime + BALLOON_TIME <= fNow)
		{
			_fBalloonTime = -1.0f;
			mgr.SetBombCat((int)(bFever ? CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_FEVER : CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_NONE));
		}

		if (!HasMove())
			Shuffle();

		if (_listHelp.Count == 0 && _fClickTime + HELP_TIME <= fNow)
			ShowHelp();
	}

	//=====================================================================================

	private static CBlock.BLOCK_TYPE RandomColor()
	{
		return (CBlock.BLOCK_TYPE)Random.Range((int)CBlock.BLOCK_TYPE.BLOCK_TYPE_1, (int)CBlock.BLOCK_TYPE.BLOCK_TYPE_1 + COLORS);
	}

	private CBlock At(int x, int y)
	{
		if (x < 0 || x >= COLS || y < 0 || y >= ROWS)
			return null;
		return _arrBlock[x, y];
	}

	/// <summary>
	/// The block with every block of its colour joined to it across a side.
	/// </summary>
	private List<CBlock> GetGroup(CBlock start)
	{
		List<CBlock> list = new List<CBlock>();
		list.Add(start);
		for (int i = 0; i < list.Count; i++)
		{
			CBlock[] side = { At(list[i].x - 1, list[i].y), At(list[i].x + 1, list[i].y), At(list[i].x, list[i].y - 1), At(list[i].x, list[i].y + 1) };
			foreach (CBlock next in side)
			{
				if (next != null && next.GetMyType() == start.GetMyType() && !list.Contains(next))
					list.Add(next);
			}
		}
		return list;
	}

	/// <summary>
	/// Adds the coloured blocks around the group, corners included (fever).
	/// </summary>
	private void AddAround(List<CBlock> list)
	{
		int nCnt = list.Count;
		for (int i = 0; i < nCnt; i++)
		{
			for (int dx = -1; dx <= 1; dx++)
			{
				for (int dy = -1; dy <= 1; dy++)
				{
					CBlock next = At(list[i].x + dx, list[i].y + dy);
					if (next != null && next.IsColor() && !list.Contains(next))
						list.Add(next);
				}
			}
		}
	}

	private void Clear(List<CBlock> list)
	{
		foreach (CBlock block in list)
			block.SetType(CBlock.BLOCK_TYPE.BLOCK_NONE);
	}

	private void CountCombo()
	{
		_nComboCnt = _bIsCombo ? _nComboCnt + 1 : 1;
		_bIsCombo = true;
		_fClickTime = GamePlayMgr._fSysTime;
		StopHelpBlockAni();
	}

	private void FillGauge(int nCnt)
	{
		_nBombGauge += nCnt * GAUGE_PER_BLOCK;
		while (_nBombGauge >= 100)
		{
			_nBombGauge -= 100;
			_nNewBomb++;
			_fBalloonTime = GamePlayMgr._fSysTime;
			GamePlayMgr.GetInstance().SetBombCat((int)CBlock.HELP_BLOCK_TYPE.HELP_BLOCK_BALLOON);
		}
		GamePlayMgr.GetInstance().SetBombGauge(_nBombGauge);
	}

	/// <summary>
	/// Sets the bomb off and returns how many cells it cleared (itself included).
	/// </summary>
	private int Blast(CBlock bomb)
	{
		int r = _nAccordBlockCnt;
		bool bCross = bomb.GetMyType() == CBlock.BLOCK_TYPE.BLOCK_CROSS_BOMB;

		if (_bChangeBombItem && !bCross)
			ChangeAround(bomb, r + 1);

		List<CBlock> list = new List<CBlock>();
		foreach (CBlock block in _arrBlock)
		{
			bool bIn = bCross ? (block.x == bomb.x || block.y == bomb.y)
			                  : (Mathf.Abs(block.x - bomb.x) <= r && Mathf.Abs(block.y - bomb.y) <= r);
			if (bIn && block.GetMyType() != CBlock.BLOCK_TYPE.BLOCK_NONE)
				list.Add(block);
		}
		Clear(list);
		return list.Count;
	}

	/// <summary>
	/// The change bomb: the coloured blocks at distance d from the bomb take the colour most of them
	/// have (the lowest one on a tie).
	/// </summary>
	private void ChangeAround(CBlock bomb, int d)
	{
		List<CBlock> list = new List<CBlock>();
		int[] arrCnt = new int[(int)CBlock.BLOCK_TYPE.BLOCK_TYPE_1 + COLORS];
		foreach (CBlock block in _arrBlock)
		{
			if (block.IsColor() && Mathf.Max(Mathf.Abs(block.x - bomb.x), Mathf.Abs(block.y - bomb.y)) == d)
			{
				list.Add(block);
				arrCnt[(int)block.GetMyType()]++;
			}
		}

		int nBest = (int)CBlock.BLOCK_TYPE.BLOCK_TYPE_1;
		for (int i = nBest; i < arrCnt.Length; i++)
		{
			if (arrCnt[i] > arrCnt[nBest])
				nBest = i;
		}
		foreach (CBlock block in list)
			block.SetType((CBlock.BLOCK_TYPE)nBest);
	}

	/// <summary>
	/// Blocks fall into the holes below them; the columns fill from the top with new blocks.
	/// </summary>
	private void Drop()
	{
		for (int x = 0; x < COLS; x++)
		{
			int w = 0;
			for (int y = 0; y < ROWS; y++)
			{
				CBlock.BLOCK_TYPE eType = _arrBlock[x, y].GetMyType();
				if (eType == CBlock.BLOCK_TYPE.BLOCK_NONE)
					continue;
				if (w != y)
				{
					_arrBlock[x, w].SetType(eType);
					_arrBlock[x, y].SetType(CBlock.BLOCK_TYPE.BLOCK_NONE);
				}
				w++;
			}
			for (; w < ROWS; w++)
				_arrBlock[x, w].SetType(RandomColor());
		}
	}

	/// <summary>
	/// Whether a press can clear something: a bomb, or two blocks of one colour side by side.
	/// </summary>
	private bool HasMove()
	{
		foreach (CBlock block in _arrBlock)
		{
			if (block.IsBomb())
				return true;
			if (!block.IsColor())
				continue;
			CBlock right = At(block.x + 1, block.y);
			CBlock up = At(block.x, block.y + 1);
			if ((right != null && right.GetMyType() == block.GetMyType()) || (up != null && up.GetMyType() == block.GetMyType()))
				return true;
		}
		return false;
	}

	/// <summary>
	/// Deals the coloured blocks again until a move is there.
	/// </summary>
	private void Shuffle()
	{
		do
		{
			foreach (CBlock block in _arrBlock)
			{
				if (block.IsColor())
					block.SetType(RandomColor());
			}
		}
		while (!HasMove());
	}

	private void ShowHelp()
	{
		foreach (CBlock block in _arrBlock)
		{
			if (!block.IsColor())
				continue;
			List<CBlock> list = GetGroup(block);
			if (list.Count < MIN_CLEAR)
				continue;

			foreach (CBlock help in list)
			{
				AniAlpha ani = new AniAlpha();
				ani.Setting(help.GetSprite(), 255, 96, 0.5f, 255, 255, 255);
				ani.Start(0.0f, true);
				GamePlayMgr.g_NewAniMgr.AddAni(help.GetSprite(), ani);
			}
			_listHelp = list;
			return;
		}
	}
}
