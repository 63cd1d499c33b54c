/// <summary>
/// The play-count and notice block that ends the connect and main-info replies: the same five Longs
/// that end R_INFO_NOTICEINFOREQ, in the same order.
/// </summary>
public class stINFO_NOTICEINFO
{
	public int		nMAXGAMECNT;		// most plays
	public int		nCURGAMECNT;		// plays left
	public int		nCHARGETIME;		// time to the next recharge
	public int		nRESETTIME;			// time to the ranking reset
	public int		nNEWMSGCNT;			// unread messages

	public stINFO_NOTICEINFO()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		nMAXGAMECNT	= PKMAKER.get_Long( bBuffer );
		nCURGAMECNT	= PKMAKER.get_Long( bBuffer );
		nCHARGETIME	= PKMAKER.get_Long( bBuffer );
		nRESETTIME	= PKMAKER.get_Long( bBuffer );
		nNEWMSGCNT	= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Long( bBuffer, nMAXGAMECNT );
		PKMAKER.make_Long( bBuffer, nCURGAMECNT );
		PKMAKER.make_Long( bBuffer, nCHARGETIME );
		PKMAKER.make_Long( bBuffer, nRESETTIME );
		PKMAKER.make_Long( bBuffer, nNEWMSGCNT );
	}

	public void clear()
	{
		nMAXGAMECNT	= 0;
		nCURGAMECNT	= 0;
		nCHARGETIME	= 0;
		nRESETTIME	= 0;
		nNEWMSGCNT	= 0;
	}
}
