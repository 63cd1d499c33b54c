using UnityEngine;

/// <summary>
/// One entry of an invite list: its kind, the name shown, szData (the Facebook id of a Facebook
/// friend, the phone number of a contact), whether it is selected, and the row showing it.
/// </summary>
public class LinkRecommendInfo
{
	public RecommendListType	itemType	= RecommendListType.FACEBOOK;
	public string				szName		= string.Empty;
	public string				szData		= string.Empty;
	public bool					isSelected	= false;
	public GameObject			linkObject	= null;
}
