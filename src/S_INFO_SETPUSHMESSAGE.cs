/*
 * Sends push-message settings for a device as packet 4079 and parses a reply of two byte fields
 * and a result string. Unlike the other requests, this one writes szGAMECODE before nLANG, so the
 * receiver reads the fields in that order. Three byte-sized fields follow, then the device ID as
 * raw UTF-8 bytes.
 */
using UnityEngine;
using System.Text;

public class S_INFO_SETPUSHMESSAGE
{
	public string	szID;
	public string	szSID;
	public string	szGAMECODE;
	public int		nLANG;
	public int		nDEVICETYPE;
	public int		nSETRECEIVE;
	public string	szDEVICEID;

	public S_INFO_SETPUSHMESSAGE()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.szGAMECODE		= string.Empty;
		this.nLANG		= 0;
		this.nDEVICETYPE		= 0;
		this.nSETRECEIVE		= 0;
		this.szDEVICEID		= null;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_Byte(bffLw ,nDEVICETYPE);
		PKMAKER.make_Byte(bffLw ,nSETRECEIVE);
		// szDEVICEID must be assigned before calling send. It starts as null, clear sets it back
		// to null, and Encoding.UTF8.GetBytes throws ArgumentNullException on a null string.
		PKMAKER.make_ByteArray(bffLw , Encoding.UTF8.GetBytes(szDEVICEID));
		GameSocket.WritePacket(4079, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_SETPUSHMESSAGE()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.szGAMECODE		= string.Empty;
		this.nLANG		= 0;
		this.nDEVICETYPE		= 0;
		this.nSETRECEIVE		= 0;
		this.szDEVICEID		= null;
	}
};



public class R_INFO_SETPUSHMESSAGE
{
	public int		nISSUCCESS;
	public int		nSETVALUE;
	public string	szRESULTMSG;
	
	public R_INFO_SETPUSHMESSAGE ( ByteBuffer[] bBuffer  )
	{
		this.nISSUCCESS 	= PKMAKER.get_Byte(bBuffer);		//   설정성공여부(0:실패,1:성공)
		this.nSETVALUE 	= PKMAKER.get_Byte(bBuffer);		//   설정여부(0:REMOVE,1:REG)
		this.szRESULTMSG = PKMAKER.get_String(bBuffer);		//   설정결과메시지
	}

	~R_INFO_SETPUSHMESSAGE()
	{
	}
	
	public void clear()
	{
		this.nISSUCCESS		= 0;
		this.nSETVALUE		= 0;
		this.szRESULTMSG		= string.Empty;
	}
};
