using UnityEngine;

/// <summary>
/// What AniManager runs on one sprite (AniFrame, AniAlpha, AniNumber). The animation starts its
/// delay after the first Process call, on the clock Process is given (the game clock
/// GamePlayMgr._fSysTime, which stands still while paused), enables the sprite when it starts,
/// and runs until Run reports its end.
/// </summary>
public abstract class AniBase
{
	protected UISprite	_spr		= null;
	protected float		_fDelay		= 0.0f;
	protected bool		_bHideEnd	= false;	// the sprite is disabled at the end

	private float		_fBegin		= -1.0f;	// clock time the animation starts, set by the first Process
	private bool		_bStarted	= false;

	/// <summary>
	/// Advances the animation to the clock time t; false once it has ended (in its final state).
	/// </summary>
	public bool Process(float t)
	{
		if (_fBegin < 0)
			_fBegin = t + _fDelay;
		if (t < _fBegin)
			return true;

		if (!_bStarted)
		{
			_bStarted = true;
			_spr.enabled = true;
		}

		if (Run(t - _fBegin))
			return true;

		End();
		return false;
	}

	public bool IsStarted()
	{
		return _bStarted;
	}

	/// <summary>
	/// Puts the sprite in its final state at once.
	/// </summary>
	public void End()
	{
		_spr.enabled = true;
		Last();
		if (_bHideEnd)
			_spr.enabled = false;
	}

	/// <summary>
	/// Shows the sprite fTime seconds after the start; false when the animation is over.
	/// </summary>
	protected abstract bool Run(float fTime);

	/// <summary>
	/// Shows the sprite's final state.
	/// </summary>
	protected abstract void Last();
}
