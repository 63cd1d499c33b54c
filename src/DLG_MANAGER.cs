/*
 * Keeps an ordered list of shown dialogs and gives each a z depth from its list position, so the
 * most recently shown one gets the most negative z. Hiding a single dialog only deactivates it and
 * leaves it in the list; only _set_HideAllDlg empties the list.
 */
using UnityEngine;
using System.Collections.Generic;
   
public class DLG_MANAGER 
{	
	//=====================================================================================
	private List<GameObject>	 _lLayer_List 			= new List<GameObject>();
	//=====================================================================================
	
	public void RepositionLayer(GameObject dlg)
	{
		GameObject	objDlg	= null;
		
		foreach( GameObject obj in _lLayer_List)
		{
			// Matching is by name. If an entry has the same name, that entry is moved to the end
			// instead of the passed object being added; with several matches, the last one found
			// is moved.
			if( obj.name.Equals(dlg.name) ) objDlg = obj;
		}
		
		if( objDlg == null )
		{
			_lLayer_List.Add( dlg );
		}
		else
		{
			_lLayer_List.Remove(objDlg);
			_lLayer_List.Add(objDlg);			
		}
		
		for ( int i = 0; i < _lLayer_List.Count; ++i) 
		{
			Vector3	vec3Pos	= _lLayer_List[i].transform.localPosition;
			// Depth is -((i + 1) * 20 + 300): the first entry gets -320, the second -340, and so
			// on.
			_lLayer_List[i].transform.localPosition = new Vector3(vec3Pos.x, vec3Pos.y, -( (i + 1) * 20 + 300 ) );	
		}
	}
	//=====================================================================================
	public void _set_DlgShow(GameObject obj, bool show)
	{
		if( show )
		{
			obj.SetActive( show );
			RepositionLayer (obj);
		}
		else
		{
			obj.SetActive( show );
		}
	}
	//=====================================================================================
	public void _set_HideAllDlg()
	{
		foreach (GameObject obj in _lLayer_List)
			obj.SetActive( false );
		_lLayer_List.Clear ();
	}
	//=====================================================================================
	public void _set_HideDlg( GameObject obj)
	{
		for ( int i = 0; i < _lLayer_List.Count; ++i) 
		{
			if( _lLayer_List[i] == obj ) _lLayer_List[i].SetActive( false );
		}
	}
	//=====================================================================================
}
