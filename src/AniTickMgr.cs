using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AniTickMgr : MonoBehaviour
{
	public static AniTickMgr Instance;

	/// <summary>
	/// EnableActiveMode's third argument: the object is forgotten once its animation has run.
	/// </summary>
	public bool aniAutoDel = true;

	// The objects taking part, and the sprite blend set for each: the sprite, and x frames, y the
	// alpha it starts at, z the alpha it ends at.
	List<GameObject> aniObjects = new List<GameObject>();
	Dictionary<GameObject, UISprite> blendSprites = new Dictionary<GameObject, UISprite>();
	Dictionary<GameObject, Vector3> blendSteps = new Dictionary<GameObject, Vector3>();

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Calls func(n) on the target object after t seconds, for example
	/// (gameObject, "OnLoadHelloSound", 0, 2f). Nothing is called if the target is gone by then.
	/// </summary>
	public void UTIL_TimeCallBack(GameObject go, string func, int n, float t)
	{
		StartCoroutine(TimeCallBack(go, func, n, t));
	}

	public void AddAniObject(GameObject go)
	{
		if (!aniObjects.Contains(go))
			aniObjects.Add(go);
	}

	/// <summary>
	/// Sets the object's sprite to blend its alpha from one value to another over a number of
	/// frames, e.g. (go, spr, 60, 0f, 0.7f). It runs once EnableActiveMode turns it on.
	/// </summary>
	public void SetAniBlend(GameObject go, UISprite spr, int frames, float from, float to)
	{
		blendSprites[go] = spr;
		blendSteps[go] = new Vector3(frames, from, to);
	}

	public void EnableActiveMode(GameObject go, bool b, bool autoDel)
	{
		if (b && aniObjects.Contains(go) && blendSprites.ContainsKey(go))
			StartCoroutine(Blend(go, blendSprites[go], blendSteps[go], autoDel));
	}

	IEnumerator Blend(GameObject go, UISprite spr, Vector3 step, bool autoDel)
	{
		for (int i = 1; i <= (int)step.x; i++)
		{
			Color c = spr.color;
			c.a = step.y + (step.z - step.y) * i / step.x;
			spr.color = c;
			yield return null;
		}
		if (autoDel)
		{
			aniObjects.Remove(go);
			blendSprites.Remove(go);
			blendSteps.Remove(go);
		}
	}

	IEnumerator TimeCallBack(GameObject go, string func, int n, float t)
	{
		yield return new WaitForSeconds(t);

		if (go != null)
			go.SendMessage(func, n);
	}
}
