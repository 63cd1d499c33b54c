using System.Collections.Generic;

// The player's fleet as the lobby replies carry it: two count-prefixed lists, ships first, then pets.
// stINFO_GAMEFLEETINFO_R is the in-game form.
public class stINFO_FLEETINFO_R {
	public List<stINFO_SHIP_R>				lMYSHIP;			// my ships in the fleet
	public List<stINFO_PET_R>				lMYPET;				// my pets in the fleet

	public stINFO_FLEETINFO_R() {
		lMYSHIP 		= new List<stINFO_SHIP_R>();
		lMYPET 			= new List<stINFO_PET_R>();
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		int nCount		= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_SHIP_R stShip = new stINFO_SHIP_R();
			stShip.set( bBuffer );
			lMYSHIP.Add( stShip );
		}
		nCount			= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PET_R stPet = new stINFO_PET_R();
			stPet.set( bBuffer );
			lMYPET.Add( stPet );
		}
	}

	public void		get( ByteBuffer bBuffer ) {
		int nCount		= lMYSHIP.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			lMYSHIP[i].get( bBuffer );
		}
		nCount			= lMYPET.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			lMYPET[i].get( bBuffer );
		}
	}

	public void		clear() {
		for( int i = 0; i < lMYSHIP.Count; i++ ) {
			lMYSHIP[i].clear();
		}
		lMYSHIP.Clear();
		for( int i = 0; i < lMYPET.Count; i++ ) {
			lMYPET[i].clear();
		}
		lMYPET.Clear();
	}
}
