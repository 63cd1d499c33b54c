// A pet in a pet list: the id that the pet requests name (high and low), its code and level, whether
// it is in the fleet and at which position, and its grade. stINFO_PETDETAIL_R holds the rest.
public class stINFO_PET_R {
	public 	int							nIDX_H;					// pet id
	public 	int							nIDX_L;					// pet id
	public 	int							nCODE;					// pet code
	public 	int							nLEVEL;					// pet level
	public 	int							nISUSE;					// in the fleet
	public 	int							nPOS;					// position in the fleet
	public 	int							nGRADE;					// pet grade

	public stINFO_PET_R() {
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		nIDX_H 				= PKMAKER.get_Long( bBuffer );
		nIDX_L 				= PKMAKER.get_Long( bBuffer );
		nCODE 				= PKMAKER.get_Long( bBuffer );
		nLEVEL 				= PKMAKER.get_Byte( bBuffer );
		nISUSE 				= PKMAKER.get_Byte( bBuffer );
		nPOS 				= PKMAKER.get_Byte( bBuffer );
		nGRADE 				= PKMAKER.get_Byte( bBuffer );
	}

	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nIDX_H );
		PKMAKER.make_Long( bBuffer, nIDX_L );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Byte( bBuffer, nISUSE );
		PKMAKER.make_Byte( bBuffer, nPOS );
		PKMAKER.make_Byte( bBuffer, nGRADE );
	}

	public void		clear() {
		nIDX_H 				= 0;
		nIDX_L 				= 0;
		nCODE 				= 0;
		nLEVEL 				= 0;
		nISUSE 				= 0;
		nPOS 				= 0;
		nGRADE 				= 0;
	}
}
