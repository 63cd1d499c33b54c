/*
 * Loading overlay that Awake hides and EnableWindow toggles; when shown, it plays a sprite
 * animation over a backdrop at 0.4 alpha. A call that asks for the state the overlay is already in
 * returns early, so the animation is not restarted.
 */
using UnityEngine;

public class DLG_LOADING : MonoBehaviour 
{
	//=====================================================================================
	public  UISprite	_sprLoading;
	public  UISprite	_sprWallScreen;

	public static DLG_LOADING Instance	= null;
	//=====================================================================================
	void Awake()
	{
		Instance	= this;
		// Hidden in Awake, after Instance is set, so it is off from the first frame but still
		// reachable.
		gameObject.SetActive(false);
	}
	//=====================================================================================
	// Update is called once per frame
	void Update () 
	{
	}
	//=====================================================================================
	public void EnableWindow(bool bShow)
	{
		if( bShow )
		{
			if( gameObject.activeSelf == true ) return;

			// Showing moves it to z -300 and hiding moves it to z 10, keeping x and y.
			gameObject.transform.localPosition	= new Vector3(gameObject.transform.localPosition.x,
			                                                  gameObject.transform.localPosition.y, -300.0f);
			gameObject.SetActive(true);
			_sprLoading.animation.Play();
			_sprWallScreen.alpha	= 0.4f;
		}
		else
		{
			if( gameObject.activeSelf == false ) return;

			gameObject.transform.localPosition	= new Vector3(gameObject.transform.localPosition.x,
			                                                  gameObject.transform.localPosition.y, 10.0f);
			gameObject.SetActive(false);
			_sprLoading.animation.Stop();
			_sprWallScreen.alpha	= 0.0f;
		}
	}
	//=====================================================================================
}
