/// <summary>
/// One scoring step of a round, sent with the result: how many blocks were popped and the combo
/// count at that moment.
/// </summary>
public class stINFO_SCORELOG
{
	public int		nBLOCKCNT;
	public int		nCURCOMBO;

	public stINFO_SCORELOG()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		nBLOCKCNT	= PKMAKER.get_Long( bBuffer );
		nCURCOMBO	= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Long( bBuffer, nBLOCKCNT );
		PKMAKER.make_Long( bBuffer, nCURCOMBO );
	}

	public void clear()
	{
		nBLOCKCNT	= 0;
		nCURCOMBO	= 0;
	}
}
