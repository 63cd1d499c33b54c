using UnityEngine;

/// <summary>
/// The change-password panel of the my-info screen: EnableWindow shows or hides its window.
/// </summary>
public class PANChangePW : MonoBehaviour
{
	public static PANChangePW Instance;

	public GameObject goWindow;

	void Awake()
	{
		Instance = this;
	}

	public void EnableWindow(bool bEnable)
	{
		goWindow.SetActive(bEnable);
	}

	void OnClose()
	{
		EnableWindow(false);
	}
}
