/*
 * A friend-search popup: Start hides it and fills its localized labels, OnFind sends the typed
 * nickname through FriendsSocketProcess, and UpdateInfos rebuilds the result grid with one pfITEM
 * instance per returned profile. EnableWindow shows or hides the panel, fades the backdrop in when
 * showing and clears old results when hiding, and it is the only place that sets isVisiable.
 */
using UnityEngine;

public class PANEL_FindFriend : MonoBehaviour {

	public static PANEL_FindFriend	Instance;
	
	public UILabel 		ulTitle;
	public UILabel		ulBtnFind;
	public UILabel		ulBtnCancel;
	public UIInput uiNickName;
	public GameObject pfITEM;
	public UIGrid ugRoot;
	public  UISprite	sprWScreen;
	bool isVisiable = false;
	R_INFO_FINDFRIEND	friendINFO;
	
	void Awake() { Instance = this; }
	void Start () {
		EnableWindow(false);
		SetUIText();
	}
	void SetUIText(){
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.FRIENDS_T_FIND);
		ulBtnFind.text = LTEXTUI.get(LTEXTUIIDX.FRIENDS_B_FIND);
		ulBtnCancel.text = LTEXTUI.get(LTEXTUIIDX.COMMON_B_CLOSE);
		uiNickName.mDefaultText = LTEXTUI.get(LTEXTUIIDX.FRIENDS_I_FIND_INPUT);
		uiNickName.text = string.Empty;
	}
	void SetBlendWallScreen(float blend){
		sprWScreen.color = new Color(1f,1f,1f,blend);
	}
	void ResetContents(){
		FindFriendItem[] childs = ugRoot.gameObject.GetComponentsInChildren<FindFriendItem>();
		// Walks the children from last to first (index i-1-j). Each item's photo is handed to
		// SetBreakUITexture before the item is destroyed immediately, so the grid is already empty
		// when the next Reposition runs.
		for(int i=childs.Length, j=0; j<i; j++){
			AvtDownloader.Instance.SetBreakUITexture(childs[i-1-j].utPhoto);
			DestroyImmediate(childs[i-1-j].gameObject);
		}
	}
	
	public void UpdateInfos(R_INFO_FINDFRIEND infos){
		// Old results are cleared first so that repeated searches replace items rather than adding
		// to them.
		ResetContents();
		friendINFO = infos;
		for( int i=0; i<friendINFO.lRESULTPROFILE.Count; i++ ){
			GameObject child = NGUITools.AddChild(ugRoot.gameObject, pfITEM);
			FindFriendItem item = child.GetComponent<FindFriendItem>();
			item.UpdateInfo(friendINFO.lRESULTPROFILE[i], friendINFO.stFRIENDTYPE);
		}
		
		// No profiles leaves the grid empty and shows a scrolling failure message instead.
		if( friendINFO.lRESULTPROFILE.Count == 0 ){
			PANEL_ScrollMessage.Instance.ShowMessage(LTEXTUI.get(LTEXTUIIDX.FIND_FAIL));
		}
		
		ugRoot.Reposition();
	}
	
	public void EnableWindow(bool onOff) {
		if(onOff) {
			// The panel sits at z -20 when shown and z 10 when hidden.
			transform.localPosition = new Vector3(0f, 0f, -20f);
			SetBlendWallScreen(0.0f);
			AniTickMgr.Instance.AddAniObject(sprWScreen.gameObject);
			// Fades the backdrop alpha from 0 up to 0.7 over 60 animation steps.
			AniTickMgr.Instance.SetAniBlend(sprWScreen.gameObject, sprWScreen, 60, 0.0f, 0.7f);
			AniTickMgr.Instance.EnableActiveMode(sprWScreen.gameObject,  true, AniTickMgr.Instance.aniAutoDel);
			uiNickName.mDefaultText = LTEXTUI.get(LTEXTUIIDX.FRIENDS_I_FIND_INPUT);
			uiNickName.text = string.Empty;
		}
		else {
			transform.localPosition = new Vector3(0f, 0f, 10f);
			ResetContents();
		}
		gameObject.SetActive(onOff);
		isVisiable = onOff;
	}
	
	public bool isEnable() { return this.isVisiable; }
	void OnFind() {
		// An empty nickname sends no request at all.
		if(this.uiNickName.text.Length == 0 ) return ; 
		FriendsSocketProcess.Instance.PP_FindFriend(this.uiNickName.text);
	}

	void OnCancel() {
		EnableWindow(false);
	}
}
