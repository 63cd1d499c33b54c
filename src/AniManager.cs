using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the HUD's and the result dialog's sprite animations (GamePlayMgr.g_AniMgr) on the game
/// clock that GamePlayMgr.Update hands to Aniprocess, so they stand still while the game is paused.
/// A sprite has one animation at a time: adding another replaces it. An animation that ends is
/// dropped.
/// </summary>
public class AniManager
{
	private class Entry
	{
		public UISprite		spr;
		public AniBase		ani;
	}

	private List<Entry> _listAni = new List<Entry>();

	public void AddAni(UISprite spr, AniBase ani)
	{
		Stop(spr);

		Entry e = new Entry();
		e.spr = spr;
		e.ani = ani;
		_listAni.Add(e);
	}

	// Every caller passes no target and no message.
	public void AddAni(UISprite spr, AniBase ani, GameObject objTarget, string szFunc)
	{
		AddAni(spr, ani);
	}

	public void Aniprocess(float fSysTime)
	{
		foreach (Entry e in _listAni.ToArray())
		{
			if (e.spr == null)
			{
				_listAni.Remove(e);
				continue;
			}
			if (e.ani.Process(fSysTime))
				continue;

			_listAni.Remove(e);
		}
	}

	/// <summary>
	/// Whether the sprite has an animation, started or still waiting for its delay.
	/// </summary>
	public bool IsHave(UISprite spr)
	{
		return Find(spr) != null;
	}

	/// <summary>
	/// Whether the sprite has an animation that has started.
	/// </summary>
	public bool IsPlaying(UISprite spr)
	{
		Entry e = Find(spr);
		return e != null && e.ani.IsStarted();
	}

	public void Stop(UISprite spr)
	{
		Stop(spr, false);
	}

	/// <summary>
	/// Drops the sprite's animation where it stands; bHide also disables the sprite.
	/// </summary>
	public void Stop(UISprite spr, bool bHide)
	{
		Entry e = Find(spr);
		if (e != null)
			_listAni.Remove(e);
		if (bHide)
			spr.enabled = false;
	}

	public void clear()
	{
		clear(false);
	}

	/// <summary>
	/// Drops every animation; bEnd first puts each sprite in its final state.
	/// </summary>
	public void clear(bool bEnd)
	{
		if (bEnd)
		{
			foreach (Entry e in _listAni)
			{
				if (e.spr != null)
					e.ani.End();
			}
		}
		_listAni.Clear();
	}

	private Entry Find(UISprite spr)
	{
		foreach (Entry e in _listAni)
		{
			if ((object)e.spr == (object)spr)
				return e;
		}
		return null;
	}
}
