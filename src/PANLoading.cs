using UnityEngine;

/// <summary>
/// The loading overlay of every scene. EnableWindow shows or hides it as it is; EnableShow first
/// sets the text for the kind of wait.
/// </summary>
public class PANLoading : MonoBehaviour
{
	public static PANLoading Instance = null;

	public GameObject goWindow;

	public UILabel ulInfo;

	void Awake()
	{
		Instance = this;

		goWindow.SetActive(false);
	}

	public void EnableWindow(bool bEnable)
	{
		goWindow.SetActive(bEnable);
	}

	public void EnableShow(LOADING_TYPE eType, bool bEnable)
	{
		if (bEnable)
		{
			switch (eType)
			{
			case LOADING_TYPE.LOADING:
				ulInfo.text = LTEXTUI.get(LTEXTUIIDX.LOADING_T_ISLOADING);
				break;
			case LOADING_TYPE.CONNECTING:
				ulInfo.text = LTEXTUI.get(LTEXTUIIDX.LOADING_T_ISLOGIN);
				break;
			}
		}

		EnableWindow(bEnable);
	}
}
