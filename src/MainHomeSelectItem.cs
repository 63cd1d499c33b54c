/*
 * Runs the pre-game item picker: four items from the static INFO list, three slots that hold the
 * chosen items' sprite names, and a running gold total. EnableWindow(true) resets the slots. It
 * then either requests the item list through MainHomeSocketProcess or, if INFO is already cached,
 * fills the item widgets with UpdateItems. Tapping an item (OnSelItem_N) toggles it into the first
 * empty slot or out of the slot holding it; tapping a slot (OnSlot_N) clears it. Each slot change
 * reruns UpdateSlot, which redraws the slot sprites and recomputes the total.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainHomeSelectItem : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other code can reach the picker.
	/// </summary>
	public static MainHomeSelectItem Instance;
	/// <summary>
	/// Shared across instances and window openings; once it is set, EnableWindow reuses it instead
	/// of requesting the list again.
	/// </summary>
	public static R_INFO_PLAYITEMREQ INFO;

	public UILabel ulTitle;
	public UISprite usTitle;
	public UILabel ulTotalGold;
	public UISprite usTotalGold;
	
	public UISprite[] usSlotItems;		// 0, 1, 2
	public UISprite[] usGameItems;		// 0, 1, 2, 3
	public UISprite[] usGameItemFocus;	// 0, 1, 2, 3
	public UILabel[] ulGameItemCost;	// 0, 1, 2, 3
	
	public UILabel ulItemInfo;
	
	/// <summary>
	/// Three sprite names, with an empty string for an empty slot. It is null until the window is
	/// first opened, so the slot methods depend on EnableWindow(true) having run.
	/// </summary>
	private List<string> ITEM_SLOT = null;
	private bool bFocusActive;
	
	void Awake()
	{
		MainHomeSelectItem.Instance = this;
	}
	
	void Start()
	{
		this.SetUIText();
		
		for(int i = 0; i < 4; ++i)
			usGameItemFocus[i].enabled = false;
		
		this.EnableWindow(false);
	}
	
	void SetUIText()
	{
		usTitle.spriteName = "t_item_en";
		usTitle.MakePixelPerfect();
		
		ulTitle.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_ITEM_TITLE);		
	}
	
	/// <summary>
	/// Slots with no name show the item_back sprite.
	/// </summary>
	void UpdateSlot()
	{
		for(int i = 0; i < 3; ++i)
		{
			if(i < ITEM_SLOT.Count)
			{
				if(ITEM_SLOT[i].Length > 0) usSlotItems[i].spriteName = ITEM_SLOT[i];
				else usSlotItems[i].spriteName = "item_back";
				
			}else usSlotItems[i].spriteName = "item_back";
		}
		SetTotalGold();
	}
	
	int GetEmptySlot()
	{
		for(int i = 0; i < 3; ++i)
		{
			if(i < ITEM_SLOT.Count)
			{
				if(ITEM_SLOT[i].Length == 0) return i;
			}
		}
		return -1;
	}
	
	stINFO_PLAYITEM FindItem(string name)
	{
		if(name == null) return null;
		if(name.Length == 0) return null;
		
		for(int i = 0; i < INFO.lPLAYITEMLIST.Count; i++)
		{
			if(INFO.lPLAYITEMLIST[i].szITEMNAME.Equals(name))
			{
				return INFO.lPLAYITEMLIST[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Strips the first five characters, the length of the item_ prefix that UpdateItems adds, so
	/// item_X gives X; a name of exactly five characters gives an empty string.
	/// </summary>
	string ConvertSpriteNameToItemName(string spriteName)
	{
		if(spriteName.Length < 5) return string.Empty;
		
		string temp = string.Empty;		
		for(int i = 5; i < spriteName.Length; i++) temp += spriteName[i];
		
		return temp;		
	}
	
	/// <summary>
	/// Returns the first slot whose name equals the given one, or -1.
	/// </summary>
	int FineSlotItem(string name)
	{
		for(int i = 0; i < 3; ++i)
		{
			if(i < ITEM_SLOT.Count)
			{
				if(ITEM_SLOT[i].Equals(name))
				{
					return i;
				}
			}
		}
		return -1;
	}
	
	int FindGameItem(string name)
	{
		for(int i = 0; i < 4; ++i)
		{
			if(usGameItems[i].spriteName.Equals(name))
			{
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Adds the item's sprite to the first empty slot unless the item shows item_back, is already
	/// in a slot, or all three slots are full.
	/// </summary>
	void SetPlayItemToSlot(int nInx)
	{
		int nEmpty = GetEmptySlot();				
		
		if(nEmpty != -1)			
		{						
			if(!usGameItems[nInx].spriteName.Equals("item_back") )
			{
				int found = this.FineSlotItem( usGameItems[nInx].spriteName );
				
				if(found == -1)
				{
					ITEM_SLOT[ nEmpty ] = usGameItems[nInx].spriteName;
					this.UpdateSlot();
				}
			}						
		}
	}
	
	/// <summary>
	/// Sums nCONSUMEVALUE of the slotted items found in INFO; empty slots and unmatched names add
	/// nothing. The gold icon sits left of the centred label: a relativeSize.x of 10 at scale 20
	/// gives a half-width of 100 and an icon x of -114.
	/// </summary>
	void SetTotalGold()
	{				
		int total = 0;
		for(int i = 0; i < 3; ++i)
		{
			if(i < ITEM_SLOT.Count)
			{
				stINFO_PLAYITEM item = this.FindItem( this.ConvertSpriteNameToItemName(ITEM_SLOT[i]) );
				
				if(item != null)
				{
					total += item.nCONSUMEVALUE;
				}
			}
		}
		this.ulTotalGold.text = LTEXTUI.get(LTEXTUIIDX.MAINHOME_I_TOTAL) + " : " + gPTBuffer.GetMoneyString(total);
		
		float half = (this.ulTotalGold.relativeSize.x * this.ulTotalGold.transform.localScale.x) / 2.0f;
		
		LogicHelper.SetXtoLocalPosition(this.usTotalGold.transform, -(half + 14f));
	}
	
	void SetSelectedItem(int index, bool bSelected)
	{															
		usGameItemFocus[ index ].enabled = bSelected;
	}
	
	/// <summary>
	/// Clears slot 0 and removes the highlight from the item whose sprite it held.
	/// </summary>
	void OnSlot_0()
	{		
		if(this.ITEM_SLOT.Count > 0)
		{
			int index = this.FindGameItem(this.ITEM_SLOT[0]);
			
			if(index != -1) this.SetSelectedItem(index, false);		
			
			ITEM_SLOT[0] = string.Empty;			
			this.UpdateSlot();		
		}
	}
	
	void OnSlot_1()
	{
		if(this.ITEM_SLOT.Count > 0)
		{
			int index = this.FindGameItem(this.ITEM_SLOT[1]);
			
			if(index != -1) this.SetSelectedItem(index, false);	
			
			ITEM_SLOT[1] = string.Empty;			
			this.UpdateSlot();		
		}
	}
	
	void OnSlot_2()
	{
		if(this.ITEM_SLOT.Count > 0)
		{
			int index = this.FindGameItem(this.ITEM_SLOT[2]);
			
			if(index != -1) this.SetSelectedItem(index, false);	
			
			ITEM_SLOT[2] = string.Empty;			
			this.UpdateSlot();		
		}
		return;
	}
	/// <summary>
	/// Toggles item 0. If a slot holds it, that slot is cleared and the highlight removed;
	/// otherwise, while a slot is free, the item is added and highlighted. OnSelItem_1 to 3 do the
	/// same for their items.
	/// </summary>
	void OnSelItem_0()
	{		
		// Every selection handler assumes exactly four items. Before the list has come, or with any
		// other count, it stops before any index is used.
		if(INFO == null) return;
		if(INFO.lPLAYITEMLIST.Count != 4)
		{
			Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count=" + INFO.lPLAYITEMLIST.Count);
			return;
		}
		
		ulItemInfo.text = INFO.lPLAYITEMLIST[0].szITEMFUNC;
		
		// Hit Item
		// MAX 3, 
		// 슬롯을 클릭해서 빼는 방식.... 
		int index = this.FineSlotItem( usGameItems[0].spriteName );
		
		if(index != -1)
		{	
			if(index == 0) this.OnSlot_0();
			else if(index == 1) this.OnSlot_1();
			else if(index == 2) this.OnSlot_2();
						
			this.SetSelectedItem(0, false);
		}else{		
			if( this.GetEmptySlot() != -1 )	
			{
				this.SetPlayItemToSlot(0);		
				this.SetSelectedItem(0, true);	
			}
		}
	}
	void OnSelItem_1()
	{
		if(INFO == null) return;
		if(INFO.lPLAYITEMLIST.Count != 4)
		{
			Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count=" + INFO.lPLAYITEMLIST.Count);
			return;
		}
		
		ulItemInfo.text = INFO.lPLAYITEMLIST[1].szITEMFUNC;
		
		// Hit Item
		// MAX 3, 
		// 슬롯을 클릭해서 빼는 방식.... 
		int index = this.FineSlotItem( usGameItems[1].spriteName );
		
		if(index != -1)
		{
			if(index == 0) this.OnSlot_0();
			else if(index == 1) this.OnSlot_1();
			else if(index == 2) this.OnSlot_2();
			
			this.SetSelectedItem(1, false);
		}else{		
			if( this.GetEmptySlot() != -1 )	
			{
				this.SetPlayItemToSlot(1);		
				this.SetSelectedItem(1, true);	
			}
		}
	}
	void OnSelItem_2()
	{
		if(INFO == null) return;
		if(INFO.lPLAYITEMLIST.Count != 4)
		{
			Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count=" + INFO.lPLAYITEMLIST.Count);
			return;
		}
		
		ulItemInfo.text = INFO.lPLAYITEMLIST[2].szITEMFUNC;
		
		// Hit Item
		// MAX 3, 
		// 슬롯을 클릭해서 빼는 방식.... 
		int index = this.FineSlotItem( usGameItems[2].spriteName );
		
		if(index != -1)
		{
			if(index == 0) this.OnSlot_0();
			else if(index == 1) this.OnSlot_1();
			else if(index == 2) this.OnSlot_2();
			
			this.SetSelectedItem(2, false);
		}else{		
			if( this.GetEmptySlot() != -1 )	
			{
				this.SetPlayItemToSlot(2);		
				this.SetSelectedItem(2, true);
			}
		}
	}
	void OnSelItem_3()
	{
		if(INFO == null) return;
		if(INFO.lPLAYITEMLIST.Count != 4)
		{
			Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count=" + INFO.lPLAYITEMLIST.Count);
			return;
		}
		
		ulItemInfo.text = INFO.lPLAYITEMLIST[3].szITEMFUNC;
		
		// Hit Item
		// MAX 3, 
		// 슬롯을 클릭해서 빼는 방식.... 
		int index = this.FineSlotItem( usGameItems[3].spriteName );
		
		if(index != -1)
		{
			if(index == 0) this.OnSlot_0();
			else if(index == 1) this.OnSlot_1();
			else if(index == 2) this.OnSlot_2();
			
			this.SetSelectedItem(3, false);
		}else{		
			if( this.GetEmptySlot() != -1 )	
			{
				this.SetPlayItemToSlot(3);		
				this.SetSelectedItem(3, true);
			}
		}		
	}
		
	// Active Panel
	//
	public void EnableWindow(bool onOff)
	{
		bFocusActive = onOff;
		this.gameObject.SetActive(onOff);
		if(onOff)
		{
			ITEM_SLOT = new List<string>();
			
			ITEM_SLOT.Add( string.Empty );
			ITEM_SLOT.Add( string.Empty );
			ITEM_SLOT.Add( string.Empty );
			
			for(int i = 0; i < 4; ++i) 
				usGameItemFocus[i].enabled = false;
			
			this.UpdateSlot();
			ulItemInfo.text = string.Empty;
			
			//
			// Req Item info 
			//
			if( MainHomeSelectItem.INFO == null ) 
				MainHomeSocketProcess.Instance.PP_PlayItemReq();
			else this.UpdateItems();
		}
	}
	
	public bool isFocus() { return this.bFocusActive; }
	
	/// <summary>
	/// Expects INFO to be set. It sets each item sprite to item_ plus the item name, fills in its
	/// cost, and overwrites each szITEMFUNC with a localized description that OnSelItem_N shows. A
	/// list without exactly four items is logged and left undrawn.
	/// </summary>
	public void UpdateItems()
	{		
		ulItemInfo.text = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_DEFAULT);
		
		if(INFO.lPLAYITEMLIST.Count != 4) 
		{
			Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count=" + INFO.lPLAYITEMLIST.Count);
			return;
		}
		
		for(int i = 0; i < 4; ++i)
		{			
			usGameItems[i].spriteName = "item_" + INFO.lPLAYITEMLIST[i].szITEMNAME;
			
			ulGameItemCost[i].text = gPTBuffer.GetMoneyString(INFO.lPLAYITEMLIST[i].nCONSUMEVALUE);
			
			if(i == 0) INFO.lPLAYITEMLIST[0].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_1); 
			else if(i == 1) INFO.lPLAYITEMLIST[1].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_2);
			else if(i == 2) INFO.lPLAYITEMLIST[2].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_3);
			else if(i == 3) INFO.lPLAYITEMLIST[3].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_4);
		}		
	}		
	
	// nSlot = 0, 1, 2
	public stINFO_PLAYITEM GetSlotItemInfo(int nSlot)
	{
		// Slots outside 0 to 2 are logged and give null; an empty slot, or a name not in INFO,
		// also gives null.
		if(nSlot < 0 || nSlot > 2)
		{
			Debug.Log("MainHomeSelectItem:GetSlotItemInfo, #ERROR nSlot=" + nSlot);
			return null;
		}
		
		return this.FindItem(this.ConvertSpriteNameToItemName(ITEM_SLOT[nSlot]));
	}
}
