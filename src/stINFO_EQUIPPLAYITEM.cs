/// <summary>
/// An item taken into a round, by its code ("CID0001".."CID0004"): sent with the game-start request
/// and echoed in its reply.
/// </summary>
public class stINFO_EQUIPPLAYITEM
{
	public string	szCODE;

	public stINFO_EQUIPPLAYITEM()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		szCODE	= PKMAKER.get_String( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String( bBuffer, szCODE );
	}

	public void clear()
	{
		szCODE	= string.Empty;
	}
}
