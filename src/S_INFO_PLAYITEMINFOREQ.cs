/*
 * Sends szID, szSID, the language and the game code as packet 4083, then reads a reply of three
 * longs: the maximum play count, the current play count and the next charge time.
 */
using UnityEngine;

public class S_INFO_PLAYITEMINFOREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;

	public S_INFO_PLAYITEMINFOREQ()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		GameSocket.WritePacket(4083, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_PLAYITEMINFOREQ()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
	}
};



public class R_INFO_PLAYITEMINFOREQ
{
	public int		nMAXGAMECNT;
	public int		nCURGAMECNT;
	public int		nCHARGETIME;
	
	/// <summary>
	/// The reply has no lists, so these three get_Long calls read the whole message in declaration
	/// order.
	/// </summary>
	public R_INFO_PLAYITEMINFOREQ ( ByteBuffer[] bBuffer  )
	{
		this.nMAXGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   최대이용가능횟수
		this.nCURGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   현재이용가능횟수
		this.nCHARGETIME 	= PKMAKER.get_Long(bBuffer);		//   다음충전시간
	}

	~R_INFO_PLAYITEMINFOREQ()
	{
	}
	
	public void clear()
	{
		this.nMAXGAMECNT		= 0;
		this.nCURGAMECNT		= 0;
		this.nCHARGETIME		= 0;
	}
};
