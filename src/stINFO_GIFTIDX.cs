/// <summary>
/// The id of one claimed gift message, high part then low part, as stINFO_GIFTBOXMSG carries it.
/// </summary>
public class stINFO_GIFTIDX
{
	public int		nHMSGIDX;
	public int		nLMSGIDX;

	public stINFO_GIFTIDX()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		nHMSGIDX	= PKMAKER.get_Long( bBuffer );
		nLMSGIDX	= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Long( bBuffer, nHMSGIDX );
		PKMAKER.make_Long( bBuffer, nLMSGIDX );
	}

	public void clear()
	{
		nHMSGIDX	= 0;
		nLMSGIDX	= 0;
	}
}
