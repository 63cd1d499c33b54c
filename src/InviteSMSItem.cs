/*
 * Phone-contact row that shows a name and the number held in szData. A click toggles its info's
 * isSelected and swaps the check sprite name to match. Unlike the Facebook row, it never reports
 * to PANEL_Invite.
 */
using UnityEngine;

public class InviteSMSItem : MonoBehaviour
{
	public UILabel 					lbID;
	public UILabel 					lbPhoneNumber;
	public UISprite					sprSelect;
	
	LinkRecommendInfo 				_info = null;
	
	public void UpdateInfo(LinkRecommendInfo info)
	{
		_info = info;
		
		lbID.text = _info.szName;
		lbPhoneNumber.text = _info.szData;
	}
	
	public bool isSelected()
	{
		return _info.isSelected;
	}
	
	public LinkRecommendInfo GetInfo()
	{
		return _info;
	}
	
	public void SetFocusCheckMark()
	{
		if (_info.isSelected)
	    {
			sprSelect.spriteName = "check_On";
		}
		else
		{
            sprSelect.spriteName = "check";
		}
	}
	
	void OnSelectedItem()
	{
		if (_info != null)
		{
			_info.isSelected = !_info.isSelected;
		}

        SetFocusCheckMark();
    }
}
