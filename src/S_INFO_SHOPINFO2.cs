/*
 * Sends szID, szSID, the language, the game code and one device value as packet 4086. Like nLANG,
 * nDEVICEID is an int but is written with make_Byte.
 */
using UnityEngine;

public class S_INFO_SHOPINFO2
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nDEVICEID;

	public S_INFO_SHOPINFO2()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.nDEVICEID		= 0;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw, szID);
		PKMAKER.make_String(bffLw, szSID);
		PKMAKER.make_Byte(bffLw, nLANG);
		PKMAKER.make_String(bffLw, szGAMECODE);
		// nDEVICEID is written last, after the game code.
		PKMAKER.make_Byte(bffLw, nDEVICEID);
		GameSocket.WritePacket(4086, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_SHOPINFO2()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.nDEVICEID		= 0;
	}
};
