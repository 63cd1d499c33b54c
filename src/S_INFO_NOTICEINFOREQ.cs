/*
 * Asks for notice data and parses a reply that begins with two count-prefixed lists, first ranking
 * entries and then gift box messages. Five longs for play counts, timers and unread messages
 * follow the lists. The request carries only szID, szSID, the language and the game code, and goes
 * out as packet 4081. Because the lists come first on the wire, every scalar after them depends on
 * both lists having been read completely.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_NOTICEINFOREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;

	public S_INFO_NOTICEINFOREQ()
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
		GameSocket.WritePacket(4081, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_NOTICEINFOREQ()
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



public class R_INFO_NOTICEINFOREQ
{
	public List<stINFO_RANKINFO>		lRANKLIST;
	public List<stINFO_GIFTBOXMSG>		lGIFTLIST;
	public int		nMAXGAMECNT;
	public int		nCURGAMECNT;
	public int		nCHARGETIME;
	public int		nRESETTIME;
	public int		nNEWMSGCNT;
	
	public R_INFO_NOTICEINFOREQ ( ByteBuffer[] bBuffer  )
	{
		int nEndCount = 0;
		
		this.lRANKLIST = new List<stINFO_RANKINFO>();
		// A zero count here skips straight to the gift list count.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_RANKINFO kINFO_RANKINFO = new stINFO_RANKINFO ();
			kINFO_RANKINFO.set(bBuffer);
			lRANKLIST.Add( kINFO_RANKINFO );
		};
		this.lGIFTLIST = new List<stINFO_GIFTBOXMSG>();
		// nEndCount is reused for the second list and is overwritten with the new count before the
		// loop.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_GIFTBOXMSG kINFO_GIFTBOXMSG = new stINFO_GIFTBOXMSG ();
			kINFO_GIFTBOXMSG.set(bBuffer);
			lGIFTLIST.Add( kINFO_GIFTBOXMSG );
		};
		this.nMAXGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   최대이용가능횟수
		this.nCURGAMECNT 	= PKMAKER.get_Long(bBuffer);		//   현재이용가능횟수
		this.nCHARGETIME 	= PKMAKER.get_Long(bBuffer);		//   다음충전시간
		this.nRESETTIME 	= PKMAKER.get_Long(bBuffer);		//   순위초기화시간
		this.nNEWMSGCNT 	= PKMAKER.get_Long(bBuffer);		//   보지않은 쪽지갯수
	}

	~R_INFO_NOTICEINFOREQ()
	{
	}
	
	public void clear()
	{
		// Each rank and gift entry is cleared before its list is emptied, and the counters are
		// zeroed afterwards.
		for ( int i = 0 ; i < lRANKLIST.Count ; i++ )
		{
			stINFO_RANKINFO kINFO_RANKINFO = lRANKLIST[i];
			kINFO_RANKINFO.clear();
		};
		lRANKLIST.Clear();
		for ( int i = 0 ; i < lGIFTLIST.Count ; i++ )
		{
			stINFO_GIFTBOXMSG kINFO_GIFTBOXMSG = lGIFTLIST[i];
			kINFO_GIFTBOXMSG.clear();
		};
		lGIFTLIST.Clear();
		this.nMAXGAMECNT		= 0;
		this.nCURGAMECNT		= 0;
		this.nCHARGETIME		= 0;
		this.nRESETTIME		= 0;
		this.nNEWMSGCNT		= 0;
	}
};
