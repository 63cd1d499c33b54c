/*
 * A top status bar showing cash, coin, level and experience. Cash has two sources. When
 * countryCode equals NATIONAL_CODE or the platform is not mobile, it comes from a webShop web
 * query; otherwise it is built from the game money in INFO_CONNECT. A missing country code is
 * looked up through webContryCode, which calls back by method name: CallShopScene or
 * ChangeShopScene on success, CallShopFailed on failure. Update watches webShop's completion flags
 * and passes each finished query to UpdateCashCheck, which either stores the cash or asks again.
 * Static fields keep the values across scene loads.
 */
using UnityEngine;
using LitJson;

public class PANEL_LayerTop : MonoBehaviour {
	public static	PANEL_LayerTop Instance;
	
	public UILabel ulCash;
	public UILabel ulCoin;
	public UILabel ulLevel;
	public UILabel ulExp;
	
	public UISlicedSprite ussExpBar;
	
	SHOP_ITEM		reserveStoreMode;
	
	/// <summary>
	/// These are static so a new bar restores them; both start at 1.
	/// </summary>
	static int iLevel=1, iLevelExp=1;
	
	int nGetOnCashCnt = 0;
	
	static long	lCash, lCoin;
	/// <summary>
	/// Set true after a successful web cash query, so later scenes skip the re-query. It is forced
	/// false when arriving from SCStore or SCLogin.
	/// </summary>
	static bool bRefreshOnCash;
	
	void Awake() { Instance = this; }
	
	// Use this for initialization
	void Start () {
		Reset();
		
		// Start does not wait for the lookup: the branch below runs with the code as it is now,
		// and the callbacks repeat that same branch once the lookup finishes.
		if( gPTBuffer.countryCode.Length == 0 ){
			webContryCode.Instance.Get_ContryCode(this.gameObject, "CallShopScene", "CallShopFailed", gPTBuffer.stMyInfo.szIp, true);
		}
		
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
			string lastScene = gPTBuffer.LastSceneName();
			if( lastScene.Equals("SCStore") || lastScene.Equals("SCLogin") )	bRefreshOnCash = false;
			if( !bRefreshOnCash )	RefreshOnCash();
		}
		else{
			lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
			ulCash.text = gPTBuffer.GetMoneyString(lCash);
		}
	}
	
	void Reset() {
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
			ulCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
		}
		else{
			lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
			ulCash.text = gPTBuffer.GetMoneyString(lCash);
		}
		ulCoin.text = gPTBuffer.GetMoneyString(lCoin);

		SetLevel(iLevel, iLevelExp);
	}
	
	void CallShopScene(){
	
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
			if( !bRefreshOnCash )	RefreshOnCash();
		}
		else{
			lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
			ulCash.text = gPTBuffer.GetMoneyString(lCash);
		}
	}
	
	void ChangeShopScene(){
		StoreInterface.StoreOpenMode = this.reserveStoreMode;
		gPTBuffer.SceneStore();
	}
	
	void CallShopFailed(){
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
			if( !bRefreshOnCash )	RefreshOnCash();
		}
		else{
			lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
			ulCash.text = gPTBuffer.GetMoneyString(lCash);
		}
	}
	
	void Update()
	{
		// Both flags true means a query has finished. They are cleared first so each finish is
		// handled only once.
		if (webShop.Instance.oncashStart == true && webShop.Instance.oncashEnd == true)
		{
			webShop.Instance.oncashStart = false;
			webShop.Instance.oncashEnd = false;
			UpdateCashCheck();
		}
	}
	void UpdateCashCheck()
	{		
		if (webShop.Instance.getOnCashOK == 1)
		{
			nGetOnCashCnt = 0;
			bRefreshOnCash = true;
			gPTBuffer.bGetOncashFailed = false;
			gPTBuffer.myCashMoney = webShop.Instance.OnCash;

			if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
				SetCash(webShop.Instance.OnCash);
			}
		}
		else
		{
			// On the fourth failure in a row (count 4 > 3), bGetOncashFailed is set, but the query
			// is sent again either way. A success resets both the count and the flag.
			nGetOnCashCnt++;
			if (nGetOnCashCnt > 3){
				gPTBuffer.bGetOncashFailed = true;
			}

			webShop.Instance.Get_OnCash();
		}
	}

	void MangoRefresh(){
			webShop.Instance.Get_OnCash();
	}
	
	void OnBuyCash() {
		if(gPTBuffer.isPlatformWeb()){
			Application.ExternalCall("OpenChargePage", "");
			return;
		}
	
		// In the NATIONAL_CODE branch, non-mobile devices only get a message, and mobile devices
		// open the charge page built from the login id and game code.
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE)){
			if(!gPTBuffer.isPlatformMobile()){
				PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_ONLY_SMARTPHONE));
				return ;
			}
			
			string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_PPCARD_PUBLIC) + "?userid={0}&gameno={1}", gPTBuffer.szLoginID, gPTBuffer.GetGameCode());
			JavaCallTest.Instance.JavaOpenWeb(url);
		}
		else{
			
			// Inside the store, only the open mode changes, and only if it is not already cash.
			if( Application.loadedLevelName.Equals("SCStore") ){
				if( StoreInterface.StoreOpenMode != SHOP_ITEM.eCASH ){
					StoreInterface.StoreOpenMode  = SHOP_ITEM.eCASH;
					StoreInterface.Instance.ResetOpenMode();
				}
			}
			else{
				// Any active game socket is ended before leaving for a payment page or the store.
				if(GameSocket.isActive)		GameSocket.End();
			
				if(!gPTBuffer.isPlatformMobile()){	
					string urlOpen = string.Format("http://www.payments.example/id_payment/payment.asp?payment_value=UnoPay&payment_code=userid={0}", gPTBuffer.szLoginID);
					Application.OpenURL(urlOpen);
				}
				else {
					ChangeStoreScene(SHOP_ITEM.eCASH);
				}
			}
		}
	}
	void OnBuyCoin() {
		if( Application.loadedLevelName.Equals("SCStore") ){
			if( StoreInterface.StoreOpenMode != SHOP_ITEM.eCOIN ){
				StoreInterface.StoreOpenMode  = SHOP_ITEM.eCOIN;
				StoreInterface.Instance.ResetOpenMode();
			}
		}
		else{
			if(GameSocket.isActive)		GameSocket.End();
		
			ChangeStoreScene(SHOP_ITEM.eCOIN);
		}
	}
	
	/// <summary>
	/// The counter and completion flags are reset before the new query so Update reacts only to
	/// this query's result. The login id and password are copied to webShop first.
	/// </summary>
	public void RefreshOnCash() {

		nGetOnCashCnt = 0;
		webShop.Instance.oncashStart = false;
		webShop.Instance.oncashEnd = false;
		webShop.Instance.userID = gPTBuffer.szLoginID;
		webShop.Instance.sessionID = gPTBuffer.szLoginPW;
		webShop.Instance.Get_OnCash();
	}
	
	public void SetCash(long cash) { 
		// In this branch the argument is ignored: the label shows gPTBuffer.myCashMoney and lCash
		// is left unchanged.
		if(gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || !gPTBuffer.isPlatformMobile()){
			ulCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
		}
		else{
			lCash = cash; 
			ulCash.text = gPTBuffer.GetMoneyString(cash);
		}
	}
	public void SetCoin(long coin) { lCoin = coin; ulCoin.text = gPTBuffer.GetMoneyString(coin); }
	/// <summary>
	/// The level is clamped to at least 1 and exp to the range 1 to 100. The bar's x scale is 20 +
	/// exp, so exp 50 gives width 70 and the label "50%", and exp 250 is shown as 100%.
	/// </summary>
	public void SetLevel(int level, int exp) {
		if( level < 1) level = 1;
		if (exp < 1)		exp = 1;
		if (exp > 100)		exp = 100;
		iLevel = level; iLevelExp = exp;
		ulLevel.text = level.ToString();
		ussExpBar.transform.localScale = new Vector3( 20+exp, 25, 1);
		ulExp.text = exp.ToString() + "%";
	}
	
	public long GetCash() { return lCash; }
	public long GetCoin() { return lCoin; }
	public void ChangeStoreScene(SHOP_ITEM mode){
		
		// With a known country code, the store opens at once. Otherwise the mode is saved and the
		// lookup runs: ChangeShopScene applies the saved mode on success, and CallShopFailed only
		// refreshes cash without changing scene.
		if( gPTBuffer.countryCode.Length > 0 ){
			StoreInterface.StoreOpenMode = mode;
			gPTBuffer.SceneStore();
		}
		else{
			reserveStoreMode = mode;
			webContryCode.Instance.Get_ContryCode(this.gameObject, "ChangeShopScene", "CallShopFailed", gPTBuffer.stMyInfo.szIp, true);
		}
	}
}
