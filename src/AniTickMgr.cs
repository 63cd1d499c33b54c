using UnityEngine;
using System.Collections;

public class AniTickMgr : MonoBehaviour
{
	public static AniTickMgr Instance;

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

	IEnumerator TimeCallBack(GameObject go, string func, int n, float t)
	{
		yield return new WaitForSeconds(t);

		if (go != null)
			go.SendMessage(func, n);
	}
}
