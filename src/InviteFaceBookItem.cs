/*
 * Shows one Facebook friend row in the invite list. UpdateInfo binds a LinkRecommendInfo and fills
 * in the name and photo. Each later change flips that info object's isSelected and keeps sprSelect
 * in step. Selection changes are reported to PANEL_Invite.Instance, so its selected count tracks
 * the rows.
 */
using UnityEngine;

public class InviteFaceBookItem : MonoBehaviour
{
	public UILabel 					lbID;
	public UITexture				texPhoto;
	public UISprite					sprSelect;
	
	LinkRecommendInfo 				_info = null;

	public void UpdateInfo(LinkRecommendInfo info)
	{		
		_info = info;

        // The mark starts hidden whatever info.isSelected says; SetFocusCheckMark is what brings
        // it back in line with the flag.
        sprSelect.enabled = false;
		
		lbID.text = _info.szName;

        // Profile-picture address built from the Facebook id held in szData.
        string szUrl = "https://graph.facebook.com/" + info.szData + "/picture";
        AvtDownloader.Instance.reqAvatar(false, true, false, szUrl, null, texPhoto, 80, 80, false, true, 0, false);
	}
	
	public bool isSelected()
	{
		return _info.isSelected;
	}

	public LinkRecommendInfo GetInfo()
	{
		return _info;
	}

	/// <summary>
	/// The panel is told only when the item's state changes, so each item counts once.
	/// </summary>
	public void SetSelect(bool bIsSelect)
	{
		if (bIsSelect)
		{
			if (!_info.isSelected)
			{
				PANEL_Invite.Instance.AddItemSelect(true);
			}
			
			_info.isSelected = true;
			
			SetFocusCheckMark();
		}
		else if (_info.isSelected)
		{
			PANEL_Invite.Instance.AddItemSelect(false);
			_info.isSelected = false;
			SetFocusCheckMark();
		}
	}

	public void SetFocusCheckMark()
	{
        if (_info.isSelected)
        {
            sprSelect.enabled = true;
        }
        else
        {
            sprSelect.enabled = false;
        }
	}
	
	void OnSelectedItem()
	{
		if (_info != null)
		{
			// Each click flips the flag and reports the new state, so the panel's count moves by
			// exactly one per click.
			_info.isSelected = !_info.isSelected;
			
			PANEL_Invite.Instance.AddItemSelect(_info.isSelected);

            SetFocusCheckMark();
		}
    }
}
