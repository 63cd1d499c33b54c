/// <summary>
/// An item the player can take into a round (reply to 4071): its code, the name its sprite and slot
/// are found by, what it does, and what it costs.
/// </summary>
public class stINFO_PLAYITEM
{
	public string	szCODE;				// item code, "CID0001".."CID0004"
	public string	szITEMNAME;
	public string	szITEMFUNC;			// what the item does (the client puts its own text here)
	public int		nCONSUMEVALUE;		// price

	public stINFO_PLAYITEM()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		szCODE			= PKMAKER.get_String( bBuffer );
		szITEMNAME		= PKMAKER.get_String( bBuffer );
		szITEMFUNC		= PKMAKER.get_String( bBuffer );
		nCONSUMEVALUE	= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String( bBuffer, szCODE );
		PKMAKER.make_String( bBuffer, szITEMNAME );
		PKMAKER.make_String( bBuffer, szITEMFUNC );
		PKMAKER.make_Long( bBuffer, nCONSUMEVALUE );
	}

	public void clear()
	{
		szCODE			= string.Empty;
		szITEMNAME		= string.Empty;
		szITEMFUNC		= string.Empty;
		nCONSUMEVALUE	= 0;
	}
}
