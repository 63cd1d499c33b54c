// An item of the ship game's item lists (for sale, owned, in use): its code, as S_INFO_ITEMBUYREQ_R
// sends it, its price and how many the player has.
public class stINFO_GAMEITEM_R {
	public 	int							nCODE;					// item code
	public 	int							nPRICE;					// price
	public 	int							nCOUNT;					// number held

	public stINFO_GAMEITEM_R() {
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Long( bBuffer );
		nPRICE 				= PKMAKER.get_Long( bBuffer );
		nCOUNT 				= PKMAKER.get_Long( bBuffer );
	}

	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Long( bBuffer, nPRICE );
		PKMAKER.make_Long( bBuffer, nCOUNT );
	}

	public void		clear() {
		nCODE 				= 0;
		nPRICE 				= 0;
		nCOUNT 				= 0;
	}
}
