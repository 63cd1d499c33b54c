using UnityEngine;

/// <summary>
/// The store screen (SCStore). StoreOpenMode is the tab it opens at, cash or coins, set before the
/// scene loads (PANEL_LayerTop); ResetOpenMode shows that tab. The goods themselves are not listed
/// yet.
/// </summary>
public class StoreInterface : MonoBehaviour
{
	public static StoreInterface Instance;
	public static SHOP_ITEM StoreOpenMode = SHOP_ITEM.eNONE;

	public GameObject goCashTab;
	public GameObject goCoinTab;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		ResetOpenMode();
	}

	public void ResetOpenMode()
	{
		goCashTab.SetActive(StoreOpenMode == SHOP_ITEM.eCASH);
		goCoinTab.SetActive(StoreOpenMode == SHOP_ITEM.eCOIN);
	}
}
