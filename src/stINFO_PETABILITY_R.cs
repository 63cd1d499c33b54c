// One ability of a pet: which ability, and how strong.
public class stINFO_PETABILITY_R {
	public 	int							nTYPE;					// ability kind
	public 	int							nVALUE;					// ability value

	public stINFO_PETABILITY_R() {
		clear();
	}

	public void		set( ByteBuffer[] bBuffer ) {
		nTYPE 				= PKMAKER.get_Byte( bBuffer );
		nVALUE 				= PKMAKER.get_Long( bBuffer );
	}

	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nTYPE );
		PKMAKER.make_Long( bBuffer, nVALUE );
	}

	public void		clear() {
		nTYPE 				= 0;
		nVALUE 				= 0;
	}
}
