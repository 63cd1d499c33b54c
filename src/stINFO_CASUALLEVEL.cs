/// <summary>
/// The player's level in the casual game: the level as a byte, then the points where this level
/// starts, the points now and the points where the next level starts (each as high and low Longs),
/// then whether this result raised the level.
/// </summary>
public class stINFO_CASUALLEVEL
{
	public int		nCURLEVEL;				// current level
	public int		nCURLVSTARTPOINT_H;		// points where this level starts, high
	public int		nCURLVSTARTPOINT_L;		// points where this level starts, low
	public int		nCURLVPOINT_H;			// points now, high
	public int		nCURLVPOINT_L;			// points now, low
	public int		nNEXTLVPOINT_H;			// points where the next level starts, high
	public int		nNEXTLVPOINT_L;			// points where the next level starts, low
	public int		nISLEVELUP;				// 1: the level went up

	public stINFO_CASUALLEVEL()
	{
		clear();
	}

	public void set( ByteBuffer[] bBuffer )
	{
		nCURLEVEL			= PKMAKER.get_Byte( bBuffer );
		nCURLVSTARTPOINT_H	= PKMAKER.get_Long( bBuffer );
		nCURLVSTARTPOINT_L	= PKMAKER.get_Long( bBuffer );
		nCURLVPOINT_H		= PKMAKER.get_Long( bBuffer );
		nCURLVPOINT_L		= PKMAKER.get_Long( bBuffer );
		nNEXTLVPOINT_H		= PKMAKER.get_Long( bBuffer );
		nNEXTLVPOINT_L		= PKMAKER.get_Long( bBuffer );
		nISLEVELUP			= PKMAKER.get_Byte( bBuffer );
	}

	public void get( ByteBuffer bBuffer )
	{
		PKMAKER.make_Byte( bBuffer, nCURLEVEL );
		PKMAKER.make_Long( bBuffer, nCURLVSTARTPOINT_H );
		PKMAKER.make_Long( bBuffer, nCURLVSTARTPOINT_L );
		PKMAKER.make_Long( bBuffer, nCURLVPOINT_H );
		PKMAKER.make_Long( bBuffer, nCURLVPOINT_L );
		PKMAKER.make_Long( bBuffer, nNEXTLVPOINT_H );
		PKMAKER.make_Long( bBuffer, nNEXTLVPOINT_L );
		PKMAKER.make_Byte( bBuffer, nISLEVELUP );
	}

	public void clear()
	{
		nCURLEVEL			= 0;
		nCURLVSTARTPOINT_H	= 0;
		nCURLVSTARTPOINT_L	= 0;
		nCURLVPOINT_H		= 0;
		nCURLVPOINT_L		= 0;
		nNEXTLVPOINT_H		= 0;
		nNEXTLVPOINT_L		= 0;
		nISLEVELUP			= 0;
	}
}
