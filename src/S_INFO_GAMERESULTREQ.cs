/*
 * Sends the result of a finished game and parses the server's answer. S_INFO_GAMERESULTREQ writes
 * szID, szSID, the language, the game code, the score, a two-part game index, play and pause times
 * and a count-prefixed score log, then sends it as packet 4075. R_INFO_GAMERESULTREQ reads its
 * reply as a fixed sequence of longs, one byte flag and a nested level record. Both sides depend
 * on exact field order because every PKMAKER call advances the same buffer.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_GAMERESULTREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nGAMESCORE;
	public int		nGAMEIDX_H;
	public int		nGAMEIDX_L;
	public int		nPLAYTIME;
	public int		nPAUSETIME;
	public List<stINFO_SCORELOG>		lSCORELOG;

	public S_INFO_GAMERESULTREQ()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.nGAMESCORE		= 0;
		this.nGAMEIDX_H		= 0;
		this.nGAMEIDX_L		= 0;
		this.nPLAYTIME		= 0;
		this.nPAUSETIME		= 0;
		this.lSCORELOG = new List<stINFO_SCORELOG>();
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		PKMAKER.make_Long(bffLw ,nGAMESCORE);
		// nGAMEIDX_H and nGAMEIDX_L have the same names as the pair R_INFO_GAMESTARTREQ reads.
		// They go out as two separate longs, _H before _L.
		PKMAKER.make_Long(bffLw ,nGAMEIDX_H);
		PKMAKER.make_Long(bffLw ,nGAMEIDX_L);
		PKMAKER.make_Long(bffLw ,nPLAYTIME);
		PKMAKER.make_Long(bffLw ,nPAUSETIME);
		// The score log is written as its count followed by each entry, so the reader knows how
		// many entries to take. An empty list sends only a zero count.
		int nEndCount1 = lSCORELOG.Count;
		PKMAKER.make_Long(bffLw ,nEndCount1);
		for ( int i=0; i<nEndCount1; i++ )
		{
			stINFO_SCORELOG SCORELOGTmp = lSCORELOG[i];
			// Each entry serializes itself when its get method receives the write buffer.
			SCORELOGTmp.get(bffLw);
		}
		GameSocket.WritePacket(4075, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_GAMERESULTREQ()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.nGAMESCORE		= 0;
		this.nGAMEIDX_H		= 0;
		this.nGAMEIDX_L		= 0;
		this.nPLAYTIME		= 0;
		this.nPAUSETIME		= 0;
		for ( int i = 0 ; i < lSCORELOG.Count ; i++ )
		{
			stINFO_SCORELOG kINFO_SCORELOG = lSCORELOG[i];
			kINFO_SCORELOG.clear();
		};
		lSCORELOG.Clear();
	}
};



public class R_INFO_GAMERESULTREQ
{
	public int		nCOIN_H;
	public int		nCOIN_L;
	public int		nGAMEMONEY_H;
	public int		nGAMEMONEY_L;
	public int		nMAXGAMECNT;
	public int		nCURGAMECNT;
	public int		nCHARGETIME;
	public int		nBESTSCORE;
	public int		nGAMESCORE;
	public int		nBONUSSCORE;
	public int		nGETEXP;
	public int		nGETCOIN;
	public int		nGETGAMEMONEY;
	public int		nISWEEKBEST;
	public stINFO_CASUALLEVEL		stMYLEVEL;
	public int		nBONUSPER;
	public int		nLVUPPER;
	public int		nLVUPCOIN;
	
	public R_INFO_GAMERESULTREQ ( ByteBuffer[] bBuffer  )
	{
		this.nCOIN_H 	= PKMAKER.get_Long(bBuffer);		//   총 코인 [상위8바이트]
		this.nCOIN_L 	= PKMAKER.get_Long(bBuffer);		//   총 코인 [하위08바이트]
		this.nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);		//   총 화폐[상위8바이트]
		this.nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);		//   총 화폐[하위08바이트]
		this.nMAXGAMECNT = PKMAKER.get_Long(bBuffer);		//   최대이용가능횟수
		this.nCURGAMECNT = PKMAKER.get_Long(bBuffer);		//   현재이용가능횟수
		this.nCHARGETIME = PKMAKER.get_Long(bBuffer);		//   다음충전시간
		this.nBESTSCORE = PKMAKER.get_Long(bBuffer);		//   역대최고기록
		this.nGAMESCORE = PKMAKER.get_Long(bBuffer);		//   이번게임기록
		this.nBONUSSCORE = PKMAKER.get_Long(bBuffer);		//   경험치 이벤트 발생시 0이 아닌값으로 들어옴
		this.nGETEXP 	= PKMAKER.get_Long(bBuffer);		//   경험치획득
		this.nGETCOIN 	= PKMAKER.get_Long(bBuffer);		//   코인획득
		this.nGETGAMEMONEY = PKMAKER.get_Long(bBuffer);		//   화폐획득
		// This flag is read with get_Byte while its neighbours use get_Long. The getter at each
		// position has to match how the server wrote that field.
		this.nISWEEKBEST = PKMAKER.get_Byte(bBuffer);		//   이번게임세계랭킹등록여부[0:미등록,1:등록]
		this.stMYLEVEL 	= new stINFO_CASUALLEVEL();
		// The level record is parsed in place by its own set partway through the stream. The three
		// longs after it are read only after set has consumed its share.
		this.stMYLEVEL.set(bBuffer);
		this.nBONUSPER 	= PKMAKER.get_Long(bBuffer);		//   이벤트 발생 퍼센테이지
		this.nLVUPPER 	= PKMAKER.get_Long(bBuffer);		//   레벨업 퍼센티지
		this.nLVUPCOIN 	= PKMAKER.get_Long(bBuffer);		//   레벨업금액
	}

	~R_INFO_GAMERESULTREQ()
	{
	}
	
	public void clear()
	{
		this.nCOIN_H		= 0;
		this.nCOIN_L		= 0;
		this.nGAMEMONEY_H		= 0;
		this.nGAMEMONEY_L		= 0;
		this.nMAXGAMECNT		= 0;
		this.nCURGAMECNT		= 0;
		this.nCHARGETIME		= 0;
		this.nBESTSCORE		= 0;
		this.nGAMESCORE		= 0;
		this.nBONUSSCORE		= 0;
		this.nGETEXP		= 0;
		this.nGETCOIN		= 0;
		this.nGETGAMEMONEY		= 0;
		this.nISWEEKBEST		= 0;
		// The constructor always creates stMYLEVEL, so clear can call into it without a null
		// check.
		this.stMYLEVEL.clear();
		this.nBONUSPER		= 0;
		this.nLVUPPER		= 0;
		this.nLVUPCOIN		= 0;
	}
};
