/*
 * Shows one invite-reward row: the invite count and gold amount from a stINFO_FBINVITEDATA, in a
 * bright style with a check mark when nISGET is 1 and in grey otherwise. SetEnableInfo switches
 * rows that are not yet received between the two styles. SetIsGet marks the row received, after
 * which SetEnableInfo leaves it unchanged.
 */
using UnityEngine;

public class FacebookFriendInviteItem : MonoBehaviour {
	
	/// <summary>
	/// Null until SetInfo; SetEnableInfo and IsGet return early on null, and SetIsGet requires
	/// SetInfo to have run first.
	/// </summary>
	stINFO_FBINVITEDATA _info;
	
	public UISprite sprCheck;
	
	public UISprite sprCoin;
	public UISprite sprAlien;
	
	public UILabel lbPoint;
	public UILabel lbCount;
	
	public void SetInfo(stINFO_FBINVITEDATA info)
	{
		_info = info;
		
		lbCount.text = _info.nINVITECOUNT.ToString();
		lbPoint.text = _info.nRECEIVEGOLD.ToString();
		
		if(_info.nISGET==1)
		{
			// Received style: labels blue (green 159/255 ≈ 0.62) and sprites at full white tint.
			lbCount.color = new Color(0.0f, 159f/255f, 1.0f);
			lbPoint.color = new Color(0.0f, 159f/255f, 1.0f);
			
			sprCoin.color = new Color(1.0f, 1.0f, 1.0f);
			sprAlien.color = new Color(1.0f, 1.0f, 1.0f);
			
			sprCheck.enabled = true;
		}
		else
		{
			// Not-received style: labels grey 0x69 (105/255 ≈ 0.41) and sprites slightly darker at
			// 0x64 (100/255 ≈ 0.39).
			lbCount.color = new Color(0x69/255f, 0x69/255f, 0x69/255f);
			lbPoint.color = new Color(0x69/255f, 0x69/255f, 0x69/255f);
			
			sprCoin.color = new Color(0x64/255f, 0x64/255f, 0x64/255f);
			sprAlien.color = new Color(0x64/255f, 0x64/255f, 0x64/255f);
			
			sprCheck.enabled = false;
		}
	}
	
	/// <summary>
	/// Uses the same two palettes as SetInfo but never changes sprCheck.
	/// </summary>
	public void SetEnableInfo(bool bIsEnable)
	{
		if(_info == null) return;
		
		if(_info.nISGET == 1) return;
		
		if(bIsEnable)
		{
			lbCount.color = new Color(0.0f, 159f/255f, 1.0f);
			lbPoint.color = new Color(0.0f, 159f/255f, 1.0f);
			
			sprCoin.color = new Color(1.0f, 1.0f, 1.0f);
			sprAlien.color = new Color(1.0f, 1.0f, 1.0f);
		}
		else
		{
			lbCount.color = new Color(0x69/255f, 0x69/255f, 0x69/255f);
			lbPoint.color = new Color(0x69/255f, 0x69/255f, 0x69/255f);
			
			sprCoin.color = new Color(0x64/255f, 0x64/255f, 0x64/255f);
			sprAlien.color = new Color(0x64/255f, 0x64/255f, 0x64/255f);
		}
	}
	
	public void SetIsGet()
	{
		_info.nISGET = 1;				// 이미 받았다. 앞으로는 변경하지 않는다.
		sprCheck.enabled = true;		
	}
	
	/// <summary>
	/// Any nISGET value other than 1 counts as not received.
	/// </summary>
	public bool IsGet()
	{
		if(_info == null) return false;
		
		return _info.nISGET == 1 ? true : false;
	}
}
