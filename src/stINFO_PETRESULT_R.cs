// The pet a draw or a merge produced: its id (high and low), code, level and grade.
public class stINFO_PETRESULT_R {
	public 	int							nIDX_H;					// pet id
	public 	int							nIDX_L;					// pet id
	public 	int							nCODE;					// pet code
	public 	int							nLEVEL;					// pet level
	public 	int							nGRADE;					// pet grade

	public stINFO_PETRESULT_R() {
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		nIDX_H 				= PKMAKER.get_Long( bBuffer );
		nIDX_L 				= PKMAKER.get_Long( bBuffer );
		nCODE 				= PKMAKER.get_Long( bBuffer );
		nLEVEL 				= PKMAKER.get_Byte( bBuffer );
		nGRADE 				= PKMAKER.get_Byte( bBuffer );
	}

	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nIDX_H );
		PKMAKER.make_Long( bBuffer, nIDX_L );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Byte( bBuffer, nGRADE );
	}

	public void		clear() {
		nIDX_H 				= 0;
		nIDX_L 				= 0;
		nCODE 				= 0;
		nLEVEL 				= 0;
		nGRADE 				= 0;
	}
}
