using UnityEngine;

/// <summary>
/// The account-linkage panel of the my-info screen: it shows the Facebook id this account is
/// linked with. AutoOpenWindow opens it.
/// </summary>
public class PANEL_Linkage : MonoBehaviour
{
	public static PANEL_Linkage Instance;

	public GameObject goWindow;
	public UILabel ulFacebookId;

	void Awake()
	{
		Instance = this;
	}

	public void AutoOpenWindow(GameObject target, string func)
	{
		goWindow.SetActive(true);
	}

	/// <summary>
	/// The Facebook login page (JavaCallTest.CallFromJS) has linked this account with a Facebook id;
	/// messages shorter than two characters mean the page was left.
	/// </summary>
	public void FacebookIdConnection(string szMsg)
	{
		if (szMsg.Length < 2)
			return;

		ulFacebookId.text = szMsg;
		goWindow.SetActive(true);
	}

	void OnClose()
	{
		goWindow.SetActive(false);
	}
}
