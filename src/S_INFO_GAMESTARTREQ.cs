/*
 * Requests the start of a game and parses the reply. S_INFO_GAMESTARTREQ sends szID, szSID, the
 * language, the game code, a count-prefixed list of equipped items and a device type as packet
 * 4073. R_INFO_GAMESTARTREQ reads coins, the current play count, a two-part game index, a mission
 * type and ten setting values. In its reply, the equipped item list sits between the fifth and
 * sixth setting values, and a month string comes last. Its field declarations follow that read
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_GAMESTARTREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public List<stINFO_EQUIPPLAYITEM>		lEQUIPITEM;
	public int		nDEVICETYPE;

	public S_INFO_GAMESTARTREQ()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.lEQUIPITEM = new List<stINFO_EQUIPPLAYITEM>();
		this.nDEVICETYPE		= 0;
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		// Equipped items go out as a count followed by each item's own serialization through get.
		int nEndCount1 = lEQUIPITEM.Count;
		PKMAKER.make_Long(bffLw ,nEndCount1);
		for ( int i=0; i<nEndCount1; i++ )
		{
			stINFO_EQUIPPLAYITEM EQUIPITEMTmp = lEQUIPITEM[i];
			EQUIPITEMTmp.get(bffLw);
		}
		// nDEVICETYPE is written after the item list, so the receiver reaches it only after
		// reading every item.
		PKMAKER.make_Byte(bffLw ,nDEVICETYPE);
		GameSocket.WritePacket(4073, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_GAMESTARTREQ()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		for ( int i = 0 ; i < lEQUIPITEM.Count ; i++ )
		{
			stINFO_EQUIPPLAYITEM kINFO_EQUIPPLAYITEM = lEQUIPITEM[i];
			kINFO_EQUIPPLAYITEM.clear();
		};
		lEQUIPITEM.Clear();
		this.nDEVICETYPE		= 0;
	}
};



public class R_INFO_GAMESTARTREQ
{
	public int		nCOIN_H;
	public int		nCOIN_L;
	public int		nCURGAMECNT;
	public int		nGAMEIDX_H;
	public int		nGAMEIDX_L;
	public int		nMISSIONTYPE;
	public int		nSETVALUE1;
	public int		nSETVALUE2;
	public int		nSETVALUE3;
	public int		nSETVALUE4;
	public int		nSETVALUE5;
	public List<stINFO_EQUIPPLAYITEM>		lEQUIPITEM;
	public int		nSETVALUE6;
	public int		nSETVALUE7;
	public int		nSETVALUE8;
	public int		nSETVALUE9;
	public int		nSETVALUE10;
	public string	szMONTH;
	
	public R_INFO_GAMESTARTREQ ( ByteBuffer[] bBuffer  )
	{
		int nEndCount = 0;
		
		this.nCOIN_H 		= PKMAKER.get_Long(bBuffer);		//   코인 [상위8바이트]
		this.nCOIN_L 		= PKMAKER.get_Long(bBuffer);		//   코인 [하위8바이트]
		this.nCURGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   현재이용가능횟수
		this.nGAMEIDX_H 	= PKMAKER.get_Long(bBuffer);		//   게임고유번호 [상위8바이트]
		this.nGAMEIDX_L 	= PKMAKER.get_Long(bBuffer);		//   게임고유번호 [하위8바이트]
		this.nMISSIONTYPE 	= PKMAKER.get_Long(bBuffer);		//   MISSIONTYPE (1,2,3,4,..)
		// All ten setting values are read whatever nMISSIONTYPE holds, so the layout is the same
		// for every mission type.
		this.nSETVALUE1 	= PKMAKER.get_Long(bBuffer);		//   mission1세팅시필요값
		this.nSETVALUE2 	= PKMAKER.get_Long(bBuffer);		//   mission2세팅시필요값
		this.nSETVALUE3 	= PKMAKER.get_Long(bBuffer);		//   mission3세팅시필요값
		this.nSETVALUE4 	= PKMAKER.get_Long(bBuffer);		//   mission4세팅시필요값
		this.nSETVALUE5 	= PKMAKER.get_Long(bBuffer);		//   mission5세팅시필요값
		
		nEndCount = 0;
		this.lEQUIPITEM = new List<stINFO_EQUIPPLAYITEM>();
		// The item list sits in the middle of the stream, so its count and entries must be
		// consumed before nSETVALUE6 can be read.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_EQUIPPLAYITEM kINFO_EQUIPPLAYITEM = new stINFO_EQUIPPLAYITEM ();
			kINFO_EQUIPPLAYITEM.set(bBuffer);
			lEQUIPITEM.Add( kINFO_EQUIPPLAYITEM );
		};
		this.nSETVALUE6 	= PKMAKER.get_Long(bBuffer);		//   mission6세팅시필요값
		this.nSETVALUE7 	= PKMAKER.get_Long(bBuffer);		//   mission7세팅시필요값
		this.nSETVALUE8 	= PKMAKER.get_Long(bBuffer);		//   mission8세팅시필요값
		this.nSETVALUE9 	= PKMAKER.get_Long(bBuffer);		//   mission9세팅시필요값
		this.nSETVALUE10 	= PKMAKER.get_Long(bBuffer);		//   mission10세팅시필요값
		// szMONTH is the only string in the reply and the last value read.
		this.szMONTH 		= PKMAKER.get_String(bBuffer);		//   현재달(MISSIONTYPE=5일때 사용)
	}

	~R_INFO_GAMESTARTREQ()
	{
	}
	
	public void clear()
	{
		this.nCOIN_H		= 0;
		this.nCOIN_L		= 0;
		this.nCURGAMECNT		= 0;
		this.nGAMEIDX_H		= 0;
		this.nGAMEIDX_L		= 0;
		this.nMISSIONTYPE		= 0;
		this.nSETVALUE1		= 0;
		this.nSETVALUE2		= 0;
		this.nSETVALUE3		= 0;
		this.nSETVALUE4		= 0;
		this.nSETVALUE5		= 0;
		// Every element's clear runs before the list is emptied. The list's position among the
		// setting resets has no effect.
		for ( int i = 0 ; i < lEQUIPITEM.Count ; i++ )
		{
			stINFO_EQUIPPLAYITEM kINFO_EQUIPPLAYITEM = lEQUIPITEM[i];
			kINFO_EQUIPPLAYITEM.clear();
		};
		lEQUIPITEM.Clear();
		this.nSETVALUE6		= 0;
		this.nSETVALUE7		= 0;
		this.nSETVALUE8		= 0;
		this.nSETVALUE9		= 0;
		this.nSETVALUE10		= 0;
		this.szMONTH		= string.Empty;
	}
};
