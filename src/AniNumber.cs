/// <summary>
/// A rolling digit: the sprite counts through prefix+0..9 (nFrames sprites), one step every
/// fStepTime seconds, nRollCnt steps, and lands on prefix+nDigit. With bLoop it keeps rolling until
/// stopped. The result dialog rolls its score, bonus, coin and experience digits so.
/// </summary>
public class AniNumber : AniBase
{
	private string	_szPrefix	= string.Empty;
	private int		_nFrames	= 10;
	private int		_nRollCnt	= 0;
	private float	_fStepTime	= 0.1f;
	private bool	_bLoop		= false;
	private int		_nDigit		= 0;

	public void Setting(UISprite spr, int nRollCnt, float fStepTime, bool bLoop)
	{
		_spr = spr;
		_nRollCnt = nRollCnt;
		_fStepTime = fStepTime;
		_bLoop = bLoop;
	}

	public void Start(float fDelay, int nDigit, bool bHideEnd)
	{
		_fDelay = fDelay;
		_nDigit = nDigit;
		_bHideEnd = bHideEnd;
	}

	public void SetFrame(string szPrefix, int nFrames)
	{
		_szPrefix = szPrefix;
		_nFrames = nFrames;
	}

	protected override bool Run(float fTime)
	{
		int nStep = (int)(fTime / _fStepTime);
		if (nStep >= _nRollCnt && !_bLoop)
			return false;

		// Counting so that the last step of the roll is the final digit.
		int nShow = (_nDigit - _nRollCnt + nStep) % _nFrames;
		if (nShow < 0)
			nShow += _nFrames;
		_spr.spriteName = _szPrefix + nShow;
		return true;
	}

	protected override void Last()
	{
		_spr.spriteName = _szPrefix + _nDigit;
	}
}
