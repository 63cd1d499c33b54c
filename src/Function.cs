using UnityEngine;

/// <summary>
/// The game scene's helpers: numbers as the digit sprites show them, and sprites and particle
/// effects made at run time under a parent found by its path.
/// </summary>
public class Function
{
	/// <summary>
	/// The number with a '.' between thousands, as gPTBuffer.int_2_char writes it: 1234567 gives
	/// "1.234.567". The digit renderers show the '.' with their "...Comma" sprite.
	/// </summary>
	public static string int_2_char(long nNumber)
	{
		return gPTBuffer.int_2_char(nNumber, false, false);
	}

	/// <summary>
	/// Joins a high and a low half sent by the server, the high half counting units of 100,000,000
	/// (as gPTBuffer.__INT64).
	/// </summary>
	public static long __INT64(int nHi, int nLo)
	{
		return gPTBuffer.__INT64(nHi, nLo);
	}

	/// <summary>
	/// A new sprite named szSprite under the object at szParent, at the parent's origin. The size
	/// becomes the widget's scale, as NGUI 2 sizes its widgets. The sprite comes disabled unless
	/// bEnabled says otherwise: the caller places it and enables it, or an animation does when it
	/// starts. The atlas is only named (nothing is drawn here), and nType is 1 in every call.
	/// </summary>
	public static UISprite Load_Image(Point size, int nType, string szAtlas, string szSprite, string szParent, int nDepth, bool bEnabled = false)
	{
		GameObject go = new GameObject(szSprite);
		go.transform.parent = GameObject.Find(szParent).transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = new Vector3(size.x, size.y, 1);

		UISprite spr = go.AddComponent<UISprite>();
		spr.spriteName = szSprite;
		spr.depth = nDepth;
		spr.enabled = bEnabled;
		return spr;
	}

	/// <summary>
	/// Removes a sprite made by Load_Image (at the end of the frame, as Destroy does).
	/// </summary>
	public static void Del_spr(UISprite spr)
	{
		Object.Destroy(spr.gameObject);
	}

	/// <summary>
	/// A playing particle effect named szPrefab under the object at szParent, at the given local
	/// position; bLoop keeps it emitting until it is stopped.
	/// </summary>
	public static GameObject MakeParticleEffect(string szPrefab, string szParent, Point pos, bool bLoop)
	{
		GameObject go = new GameObject(szPrefab);
		go.transform.parent = GameObject.Find(szParent).transform;
		go.transform.localPosition = new Vector3(pos.x, pos.y, 0);

		ParticleSystem ps = go.AddComponent<ParticleSystem>();
		ps.loop = bLoop;
		ps.Play();
		return go;
	}
}
