/// <summary>
/// One entry of the friend ranking: the friend's rank, short profile and score (high and low parts),
/// then whether a heart can be sent to them now and, if not, the seconds until it can.
/// </summary>
public class stINFO_RANKINFO
{
	public int		nRANK;				// rank
	public string	szID;
	public string	szNICK;
	public string	szPHOTO;
	public int		nSEX;
	public int		nPOINT_H;			// score high
	public int		nPOINT_L;			// score low
	public int		nISSENDGAMECNT;		// >0: a heart can be sent now
	public int		nREMAININGTIME;		// seconds until a heart can be sent

	public stINFO_RANKINFO()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		nRANK			= PKMAKER.get_Long( bBuffer );
		szID			= PKMAKER.get_String( bBuffer );
		szNICK			= PKMAKER.get_String( bBuffer );
		szPHOTO			= PKMAKER.get_String( bBuffer );
		nSEX			= PKMAKER.get_Byte( bBuffer );
		nPOINT_H		= PKMAKER.get_Long( bBuffer );
		nPOINT_L		= PKMAKER.get_Long( bBuffer );
		nISSENDGAMECNT	= PKMAKER.get_Byte( bBuffer );
		nREMAININGTIME	= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Long( bBuffer, nRANK );
		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szNICK );
		PKMAKER.make_String( bBuffer, szPHOTO );
		PKMAKER.make_Byte( bBuffer, nSEX );
		PKMAKER.make_Long( bBuffer, nPOINT_H );
		PKMAKER.make_Long( bBuffer, nPOINT_L );
		PKMAKER.make_Byte( bBuffer, nISSENDGAMECNT );
		PKMAKER.make_Long( bBuffer, nREMAININGTIME );
	}

	public void clear()
	{
		nRANK			= 0;
		szID			= string.Empty;
		szNICK			= string.Empty;
		szPHOTO			= string.Empty;
		nSEX			= 0;
		nPOINT_H		= 0;
		nPOINT_L		= 0;
		nISSENDGAMECNT	= 0;
		nREMAININGTIME	= 0;
	}
}
