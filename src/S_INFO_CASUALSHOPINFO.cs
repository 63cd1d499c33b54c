/*
 * Pairs a shop-info request with the parser for its reply. S_INFO_CASUALSHOPINFO writes szID,
 * szSID, the language and the game code into a ByteBuffer and sends it as packet 4088.
 * R_INFO_CASUALSHOPINFO is built directly from the received ByteBuffer array. Its constructor
 * reads four longs, then three count-prefixed lists of game items, SMS cash entries and
 * transactions, and each element parses its own fields through set. Every read advances the same
 * buffer in sequence, so the statement order in the constructor is the wire format.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_CASUALSHOPINFO
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;

	public S_INFO_CASUALSHOPINFO()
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
		GameSocket.WritePacket(4088, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_CASUALSHOPINFO()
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



public class R_INFO_CASUALSHOPINFO
{
	public int		nGAMEMONEY_H;
	public int		nGAMEMONEY_L;
	public int		nCOIN_H;
	public int		nCOIN_L;
	public List<stINFO_CASUALGAMEITEM>		lGAMEITEM;
	public List<stINFO_SMSONCASH>		lSMSONCASH;
	public List<stINFO_TRANSACTION>		lTRANSACTION;
	
	public R_INFO_CASUALSHOPINFO ( ByteBuffer[] bBuffer  )
	{
		int nEndCount = 0;
		
		// Each total arrives split across an _H int and an _L int, and nothing in this class
		// combines the two.
		this.nGAMEMONEY_H 	= PKMAKER.get_Long(bBuffer);		//   총 화폐[상위8바이트]
		this.nGAMEMONEY_L 	= PKMAKER.get_Long(bBuffer);		//   총 화폐[하위08바이트]
		this.nCOIN_H 	= PKMAKER.get_Long(bBuffer);		//   총 코인 [상위8바이트]
		this.nCOIN_L 	= PKMAKER.get_Long(bBuffer);		//   총 코인 [하위08바이트]
		nEndCount = 0;
		this.lGAMEITEM = new List<stINFO_CASUALGAMEITEM>();
		// Each list is preceded by its element count. A count of zero or less skips the loop,
		// leaves the list empty and moves on to the next count.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_CASUALGAMEITEM kINFO_CASUALGAMEITEM = new stINFO_CASUALGAMEITEM ();
			kINFO_CASUALGAMEITEM.set(bBuffer);
			lGAMEITEM.Add( kINFO_CASUALGAMEITEM );
		};
		nEndCount = 0;
		this.lSMSONCASH = new List<stINFO_SMSONCASH>();
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_SMSONCASH kINFO_CASUALSMSONCASH = new stINFO_SMSONCASH ();
			kINFO_CASUALSMSONCASH.set(bBuffer);
			lSMSONCASH.Add( kINFO_CASUALSMSONCASH );
		};
		nEndCount = 0;
		this.lTRANSACTION = new List<stINFO_TRANSACTION>();
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_TRANSACTION kINFO_TRANSACTION = new stINFO_TRANSACTION ();
			kINFO_TRANSACTION.set(bBuffer);
			lTRANSACTION.Add( kINFO_TRANSACTION );
		};
	}

	~R_INFO_CASUALSHOPINFO()
	{
	}
	
	/// <summary>
	/// clear calls clear on each element before removing it from its list. It depends on the
	/// constructor having created all three lists.
	/// </summary>
	public void clear()
	{
		this.nGAMEMONEY_H		= 0;
		this.nGAMEMONEY_L		= 0;
		this.nCOIN_H		= 0;
		this.nCOIN_L		= 0;
		for ( int i = 0 ; i < lGAMEITEM.Count ; i++ )
		{
			stINFO_CASUALGAMEITEM kINFO_CASUALGAMEITEM = lGAMEITEM[i];
			kINFO_CASUALGAMEITEM.clear();
		};
		lGAMEITEM.Clear();
		for ( int i = 0 ; i < lSMSONCASH.Count ; i++ )
		{
			stINFO_SMSONCASH kINFO_CASUALSMSONCASH = lSMSONCASH[i];
			kINFO_CASUALSMSONCASH.clear();
		};
		lSMSONCASH.Clear();
		for ( int i = 0 ; i < lTRANSACTION.Count ; i++ )
		{
			stINFO_TRANSACTION kINFO_TRANSACTION = lTRANSACTION[i];
			kINFO_TRANSACTION.clear();
		};
		lTRANSACTION.Clear();
	}
};
