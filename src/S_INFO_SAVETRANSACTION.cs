/*
 * Sends a transaction ID and its type as packet 4070. Unlike most requests here it carries no game
 * code, and both nLANG and nTYPE are written with make_Byte.
 */
using UnityEngine;

public class S_INFO_SAVETRANSACTION
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public int		nTYPE;
	public string	szTRANSACTIONID;

	public S_INFO_SAVETRANSACTION()
	{
		this.szID					= string.Empty;
		this.szSID					= string.Empty;
		this.nLANG					= 0;
		this.nTYPE					= 0;
		this.szTRANSACTIONID		= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_Byte(bffLw ,nTYPE);
		// The transaction ID follows the type byte and ends the packet.
		PKMAKER.make_String(bffLw ,szTRANSACTIONID);
		GameSocket.WritePacket(4070, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_SAVETRANSACTION()
	{
	}
	
	public void clear()
	{
		this.szID					= string.Empty;
		this.szSID					= string.Empty;
		this.nLANG					= 0;
		this.nTYPE					= 0;
		this.szTRANSACTIONID		= string.Empty;
	}
};
