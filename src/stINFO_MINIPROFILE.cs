/// <summary>
/// The short profile of the connect, main-info, interwork and refresh replies: who the player is and
/// what they hold. Unlike stINFO_PROFILEINFO it has no level (stINFO_CASUALLEVEL follows it), status
/// message, like count or phone flag.
/// </summary>
public class stINFO_MINIPROFILE
{
	public string	szID;
	public string	szNICK;				// nickname
	public int		nSEX;				// sex
	public string	szPHOTO;			// photo
	public int		nGAMEMONEY_H;
	public int		nGAMEMONEY_L;
	public int		nCOIN_H;
	public int		nCOIN_L;

	public stINFO_MINIPROFILE()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		szID			= PKMAKER.get_String( bBuffer );
		szNICK			= PKMAKER.get_String( bBuffer );
		nSEX			= PKMAKER.get_Byte( bBuffer );
		szPHOTO			= PKMAKER.get_String( bBuffer );
		nGAMEMONEY_H	= PKMAKER.get_Long( bBuffer );
		nGAMEMONEY_L	= PKMAKER.get_Long( bBuffer );
		nCOIN_H			= PKMAKER.get_Long( bBuffer );
		nCOIN_L			= PKMAKER.get_Long( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szNICK );
		PKMAKER.make_Byte( bBuffer, nSEX );
		PKMAKER.make_String( bBuffer, szPHOTO );
		PKMAKER.make_Long( bBuffer, nGAMEMONEY_H );
		PKMAKER.make_Long( bBuffer, nGAMEMONEY_L );
		PKMAKER.make_Long( bBuffer, nCOIN_H );
		PKMAKER.make_Long( bBuffer, nCOIN_L );
	}

	public void clear()
	{
		szID			= string.Empty;
		szNICK			= string.Empty;
		nSEX			= 0;
		szPHOTO			= string.Empty;
		nGAMEMONEY_H	= 0;
		nGAMEMONEY_L	= 0;
		nCOIN_H			= 0;
		nCOIN_L			= 0;
	}
}
