using UnityEngine;

/// <summary>
/// The modal message box of every scene. MessageBox shows a title and a message until the OK
/// button (a UIButtonMessage calling OnOK) closes it. A box may name a target object and a method
/// that OK calls there; after Set_NetMsg(MSG_TYPE.QUIT) the next OK quits the game.
/// </summary>
public class PANMsgBox : MonoBehaviour
{
	public static PANMsgBox Instance = null;

	public GameObject goWindow;

	public UILabel ulTitle;

	public UILabel ulMsg;

	private MSG_TYPE eNetMsg = MSG_TYPE.NULL;

	private GameObject goTarget = null;

	private string szFunc = string.Empty;

	void Awake()
	{
		Instance = this;

		goWindow.SetActive(false);
	}

	public void MessageBox(string title, string msg)
	{
		MessageBox(title, msg, null, string.Empty);
	}

	public void MessageBox(string title, string msg, GameObject target, string func)
	{
		ulTitle.text = title;
		ulMsg.text = msg;
		goTarget = target;
		szFunc = func;

		goWindow.SetActive(true);
	}

	/// <summary>
	/// Sets what OK does besides closing: the callers set it right before the MessageBox that
	/// carries the text. It stays until an OK takes it.
	/// </summary>
	public void Set_NetMsg(MSG_TYPE eType)
	{
		eNetMsg = eType;
	}

	void OnOK()
	{
		goWindow.SetActive(false);

		// Cleared before the call, so a box opened by the callback keeps its own target.
		GameObject target = goTarget;
		string func = szFunc;
		goTarget = null;
		szFunc = string.Empty;
		if (target != null)
			target.SendMessage(func);

		if (eNetMsg == MSG_TYPE.QUIT)
		{
			eNetMsg = MSG_TYPE.NULL;
			gPTBuffer.GameExit();
		}
	}
}
