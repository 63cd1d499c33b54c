/*
 * Stores the fields of one outgoing request, writes them in a fixed order through PKMAKER into a
 * new ByteBuffer and sends it as packet 4087. clear puts every field back to its constructor
 * default so the object can be reused.
 */
using UnityEngine;

public class S_INFO_ACTIVITYCHECK
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public string	szPROVIDEID;
	public int		nDEVICETYPE;

	public S_INFO_ACTIVITYCHECK()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.szPROVIDEID		= string.Empty;
		this.nDEVICETYPE		= 0;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		PKMAKER.make_String(bffLw ,szPROVIDEID);
		PKMAKER.make_Byte(bffLw ,nDEVICETYPE);
		// The order of the writes above is the layout the receiver parses, so reordering or
		// inserting a field shifts everything after it.
		GameSocket.WritePacket(4087, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_ACTIVITYCHECK()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.szPROVIDEID		= string.Empty;
		this.nDEVICETYPE		= 0;
	}
};
