/*
 * Keeps a static Instance for its message label, cleared on disable.
 */
using UnityEngine;

public class PANEL_DebugLog : MonoBehaviour {
	
	public static PANEL_DebugLog Instance;

	public UILabel ulMessage;
	
	void Awake()
	{
		Instance = this;	
	}

	void OnDisable()
	{
		Instance = null;	
	}
	
}
