// A ship in a ship list: whether it is the main ship, its code and level, and whether the player owns
// it. stINFO_GAMESHIP_R is the in-game form with the attack data.
public class stINFO_SHIP_R {
	public	int							nISMAIN;				// 0: sub ship, 1: main ship
	public 	int							nCODE;					// ship code
	public 	int							nLEVEL;					// ship level
	public 	int							nISHAVE;				// owned

	public stINFO_SHIP_R() {
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		nISMAIN 			= PKMAKER.get_Byte( bBuffer );
		nCODE 				= PKMAKER.get_Long( bBuffer );
		nLEVEL 				= PKMAKER.get_Byte( bBuffer );
		nISHAVE 			= PKMAKER.get_Byte( bBuffer );
	}

	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nISMAIN );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Byte( bBuffer, nISHAVE );
	}

	public void		clear() {
		nISMAIN 			= 0;
		nCODE 				= 0;
		nLEVEL 				= 0;
		nISHAVE 			= 0;
	}
}
