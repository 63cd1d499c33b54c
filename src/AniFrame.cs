/// <summary>
/// A frame animation: the sprite shows prefix+from, prefix+from+1 ... prefix+to, one frame every
/// fFrameTime seconds, with fLoopWait seconds between passes. It plays once, or while bLoop holds
/// nLoopCnt passes (-1: until stopped). For example the fever banner "Fever_0", "Fever_1" every
/// 0.5 s until fever ends.
/// </summary>
public class AniFrame : AniBase
{
	private string	_szPrefix		= string.Empty;
	private float	_fFrameTime		= 0.1f;
	private float	_fLoopWait		= 0.0f;
	private int		_nLoopCnt		= 1;
	private bool	_bPixelPerfect	= false;
	private int		_nFrom			= 0;
	private int		_nTo			= 0;
	private bool	_bLoop			= false;

	/// <summary>
	/// nFrames is how many frames the sprite has; Start picks the ones played.
	/// </summary>
	public void SetFrame(string szPrefix, int nFrames)
	{
		_szPrefix = szPrefix;
	}

	public void Setting(UISprite spr, float fFrameTime, float fLoopWait, int nLoopCnt, bool bHideEnd, bool bPixelPerfect)
	{
		_spr = spr;
		_fFrameTime = fFrameTime;
		_fLoopWait = fLoopWait;
		_nLoopCnt = nLoopCnt;
		_bHideEnd = bHideEnd;
		_bPixelPerfect = bPixelPerfect;
	}

	public void Start(float fDelay, int nFrom, int nTo, bool bLoop)
	{
		_fDelay = fDelay;
		_nFrom = nFrom;
		_nTo = nTo;
		_bLoop = bLoop;
	}

	protected override bool Run(float fTime)
	{
		int nFrames = _nTo - _nFrom + 1;
		float fPass = nFrames * _fFrameTime + _fLoopWait;
		int nPass = (int)(fTime / fPass);
		int nPasses = _bLoop ? _nLoopCnt : 1;

		if (nPasses >= 0 && nPass >= nPasses)
			return false;

		int nFrame = (int)((fTime - nPass * fPass) / _fFrameTime);
		if (nFrame >= nFrames)
			nFrame = nFrames - 1;
		Show(_nFrom + nFrame);
		return true;
	}

	protected override void Last()
	{
		Show(_nTo);
	}

	private void Show(int nFrame)
	{
		_spr.spriteName = _szPrefix + nFrame;
		if (_bPixelPerfect)
			_spr.MakePixelPerfect();
	}
}
