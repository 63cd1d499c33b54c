/// <summary>
/// One string as a list entry (an order id in the pending-payment check).
/// </summary>
public class stINFO_STRING
{
	public string	szSTRING;

	public stINFO_STRING()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		szSTRING	= PKMAKER.get_String( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String( bBuffer, szSTRING );
	}

	public void clear()
	{
		szSTRING	= string.Empty;
	}
}
