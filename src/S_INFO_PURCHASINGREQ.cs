/*
 * Sends a purchase request for one item code as packet 4077. The reply is parsed as a success flag
 * byte, a result message string, and then balances and play counts as longs. The item code is the
 * only field after the usual szID, szSID, language and game code prefix.
 */
using UnityEngine;

public class S_INFO_PURCHASINGREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public string	szITEMCODE;

	public S_INFO_PURCHASINGREQ()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.szITEMCODE		= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		// szITEMCODE is written last, after the game code.
		PKMAKER.make_String(bffLw ,szITEMCODE);
		GameSocket.WritePacket(4077, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_PURCHASINGREQ()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.szITEMCODE		= string.Empty;
	}
};



public class R_INFO_PURCHASINGREQ
{
	public int		nISSUCCESS;
	public string	szRESULTMSG;
	public int		nGAMEMONEY_H;
	public int		nGAMEMONEY_L;
	public int		nCOIN_H;
	public int		nCOIN_L;
	public int		nMAXGAMECNT;
	public int		nCURGAMECNT;
	
	public R_INFO_PURCHASINGREQ ( ByteBuffer[] bBuffer  )
	{
		// The flag is read with get_Byte and the message with get_String before any long is read.
		// Because the reply mixes three kinds of field, each getter must match the server's
		// layout.
		this.nISSUCCESS 	= PKMAKER.get_Byte(bBuffer);		//   구매성공여부(0:실패,1:성공)
		this.szRESULTMSG 	= PKMAKER.get_String(bBuffer);		//   구매결과메시지
		this.nGAMEMONEY_H 	= PKMAKER.get_Long(bBuffer);		//   구매후화폐잔액[상위8바이트]
		this.nGAMEMONEY_L 	= PKMAKER.get_Long(bBuffer);		//   구매후화폐잔액[하위8바이트]
		this.nCOIN_H 	= PKMAKER.get_Long(bBuffer);		//   구매후코인잔액[상위8바이트]
		this.nCOIN_L 	= PKMAKER.get_Long(bBuffer);		//   구매후코인잔액[하위8바이트]
		this.nMAXGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   최대이용가능횟수
		this.nCURGAMECNT = PKMAKER.get_Long(bBuffer);		//   현재이용가능횟수
	}

	~R_INFO_PURCHASINGREQ()
	{
	}
	
	public void clear()
	{
		this.nISSUCCESS		= 0;
		this.szRESULTMSG		= string.Empty;
		this.nGAMEMONEY_H		= 0;
		this.nGAMEMONEY_L		= 0;
		this.nCOIN_H		= 0;
		this.nCOIN_L		= 0;
		this.nMAXGAMECNT		= 0;
		this.nCURGAMECNT		= 0;
	}
};
