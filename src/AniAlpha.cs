using UnityEngine;

/// <summary>
/// A fade: the sprite takes the colour (r, g, b) and its alpha goes from nFrom to nTo over fTime
/// seconds, all on a 0-255 scale; with bLoop it starts over each time. For example fever tints the
/// background grey (128, 128, 128) for 30 s, and the result dialog's commas fade in white.
/// </summary>
public class AniAlpha : AniBase
{
	private int		_nFrom	= 0;
	private int		_nTo	= 255;
	private float	_fTime	= 0.0f;
	private Color	_color	= Color.white;
	private bool	_bLoop	= false;

	public void Setting(UISprite spr, int nFrom, int nTo, float fTime, int nR, int nG, int nB)
	{
		_spr = spr;
		_nFrom = nFrom;
		_nTo = nTo;
		_fTime = fTime;
		_color = new Color(nR / 255.0f, nG / 255.0f, nB / 255.0f, 1.0f);
	}

	public void Start(float fDelay, bool bLoop)
	{
		Start(fDelay, bLoop, false);
	}

	public void Start(float fDelay, bool bLoop, bool bHideEnd)
	{
		_fDelay = fDelay;
		_bLoop = bLoop;
		_bHideEnd = bHideEnd;
	}

	protected override bool Run(float fTime)
	{
		float f = _fTime > 0 ? fTime / _fTime : 1.0f;
		if (f >= 1.0f)
		{
			if (!_bLoop)
				return false;
			f -= (int)f;
		}
		Show(_nFrom + (_nTo - _nFrom) * f);
		return true;
	}

	protected override void Last()
	{
		Show(_nTo);
	}

	private void Show(float fAlpha)
	{
		_spr.color = new Color(_color.r, _color.g, _color.b, fAlpha / 255.0f);
	}
}
