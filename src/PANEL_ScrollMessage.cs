using UnityEngine;

/// <summary>
/// A short message that shows over the screen for a few seconds and goes by itself, e.g. "sent"
/// or "not found"; a new message replaces the one showing and restarts the time.
/// </summary>
public class PANEL_ScrollMessage : MonoBehaviour
{
	public static PANEL_ScrollMessage Instance;

	public GameObject	goWindow;
	public UILabel		ulMsg;
	public float		fShowTime	= 3.0f;

	void Awake()
	{
		Instance = this;
		goWindow.SetActive(false);
	}

	public void ShowMessage(string s)
	{
		ulMsg.text = s;
		goWindow.SetActive(true);
		CancelInvoke("HideMessage");
		Invoke("HideMessage", fShowTime);
	}

	void HideMessage()
	{
		goWindow.SetActive(false);
	}
}
