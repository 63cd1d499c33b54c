/*
 * Sends a message to another player, addressed by szTOID and szTONICK, as packet 4085. The body
 * goes out as raw UTF-8 bytes through make_ByteArray, while every other string uses make_String.
 */
using UnityEngine;
using System.Text;

public class S_INFO_SENDMESSAGE2
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szTOID;
	public string	szTONICK;
	public int		nMSGTYPE;
	public string	szMSG;
	public int		nHMSGIDX;
	public int		nLMSGIDX;
	public string	szGAMECODE;

	public S_INFO_SENDMESSAGE2()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szTOID		= string.Empty;
		this.szTONICK		= string.Empty;
		this.nMSGTYPE		= 0;
		this.szMSG		= null;
		this.nHMSGIDX		= 0;
		this.nLMSGIDX		= 0;
		this.szGAMECODE		= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szTOID);
		PKMAKER.make_String(bffLw ,szTONICK);
		PKMAKER.make_Byte(bffLw ,nMSGTYPE);
		// szMSG must be set before calling send. The constructor and clear both leave it null, and
		// Encoding.UTF8.GetBytes throws ArgumentNullException on a null string.
		PKMAKER.make_ByteArray(bffLw , Encoding.UTF8.GetBytes(szMSG));
		// The two message index longs follow the body, nHMSGIDX first.
		PKMAKER.make_Long(bffLw ,nHMSGIDX);
		PKMAKER.make_Long(bffLw ,nLMSGIDX);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		GameSocket.WritePacket(4085, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_SENDMESSAGE2()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szTOID		= string.Empty;
		this.szTONICK		= string.Empty;
		this.nMSGTYPE		= 0;
		this.szMSG		= null;
		this.nHMSGIDX		= 0;
		this.nLMSGIDX		= 0;
		this.szGAMECODE		= string.Empty;
	}
};
