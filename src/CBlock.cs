using UnityEngine;

/// <summary>
/// One cell of the board. Its GameObject "B_&lt;column&gt;_&lt;row&gt;" (row 0 at the bottom) under
/// PANEL_BOARD/OBJ_BOARD carries a collider and a UIButtonMessage that NGUI's press sends to
/// GamePlayMgr.OnBlockClick with the cell's object; its child "Block" is the sprite, named
/// "Block" + the type's number and disabled while the cell is empty. A bomb also carries a
/// "BombEffect" particle child. The cells stay where they are: blocks fall by CBoard moving the
/// types down.
/// </summary>
public class CBlock
{
	public enum BLOCK_TYPE
	{
		BLOCK_NONE = 0,			// an empty cell, waiting for the refill
		BLOCK_TYPE_1,			// the five colours
		BLOCK_TYPE_2,
		BLOCK_TYPE_3,
		BLOCK_TYPE_4,
		BLOCK_TYPE_5,
		BLOCK_TYPE_BOMB,		// clears the square around it (CBoard.NEAR_BOMB_TYPE gives its reach)
		BLOCK_CROSS_BOMB,		// clears its row and its column
	}

	/// <summary>
	/// The helper cat beside the bomb gauge: its sprite is "I_Cat_" + the value (GamePlayMgr.SetBombCat).
	/// </summary>
	public enum HELP_BLOCK_TYPE
	{
		HELP_BLOCK_NONE = 0,	// idle
		HELP_BLOCK_BALLOON,		// brings a new bomb to the board
		HELP_BLOCK_FEVER,		// fever time
	}

	public int x;
	public int y;

	private GameObject	_obj;
	private UISprite	_spr;
	private BLOCK_TYPE	_eType		= BLOCK_TYPE.BLOCK_NONE;
	private GameObject	_objEffect	= null;

	public CBlock(GameObject objBoard, GameObject objTarget, int nX, int nY, Vector3 vPos, float fSize)
	{
		x = nX;
		y = nY;

		_obj = new GameObject("B_" + nX + "_" + nY);
		_obj.transform.parent = objBoard.transform;
		_obj.transform.localPosition = vPos;
		BoxCollider col = _obj.AddComponent<BoxCollider>();
		col.size = new Vector3(fSize, fSize, 0);

		UIButtonMessage msg = _obj.AddComponent<UIButtonMessage>();
		msg.target = objTarget;
		msg.functionName = "OnBlockClick";
		msg.trigger = UIButtonMessage.Trigger.OnPress;

		GameObject objSpr = new GameObject("Block");
		objSpr.transform.parent = _obj.transform;
		objSpr.transform.localPosition = Vector3.zero;
		objSpr.transform.localScale = new Vector3(fSize, fSize, 1);
		_spr = objSpr.AddComponent<UISprite>();
		_spr.enabled = false;
	}

	public BLOCK_TYPE GetMyType()
	{
		return _eType;
	}

	public GameObject GetObject()
	{
		return _obj;
	}

	public UISprite GetSprite()
	{
		return _spr;
	}

	public bool IsBomb()
	{
		return _eType == BLOCK_TYPE.BLOCK_TYPE_BOMB || _eType == BLOCK_TYPE.BLOCK_CROSS_BOMB;
	}

	public bool IsColor()
	{
		return _eType != BLOCK_TYPE.BLOCK_NONE && !IsBomb();
	}

	public void SetType(BLOCK_TYPE eType)
	{
		_eType = eType;
		_spr.spriteName = "Block" + (int)eType;
		_spr.enabled = eType != BLOCK_TYPE.BLOCK_NONE;

		if (IsBomb() && _objEffect == null)
		{
			_objEffect = Function.MakeParticleEffect("BombEffect", CBoard.BOARD_PATH + "/" + _obj.name, new Point(0, 0), true);
		}
		else if (!IsBomb() && _objEffect != null)
		{
			Object.Destroy(_objEffect);
			_objEffect = null;
		}
	}

	public void PauseEffect()
	{
		if (_objEffect != null)
			_objEffect.GetComponent<ParticleSystem>().Pause();
	}

	public void PlayEffect()
	{
		if (_objEffect != null)
			_objEffect.GetComponent<ParticleSystem>().Play();
	}
}
