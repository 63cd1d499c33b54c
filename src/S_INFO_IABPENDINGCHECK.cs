/*
 * Sends a list of order IDs and reads back a list stored as lPENDINGORDERID. The request writes
 * szID, szSID, the language, the game code and a count-prefixed list of string entries as packet
 * 4090. The reply is only another count-prefixed string list, and each entry is parsed by its set.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_IABPENDINGCHECK
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public List<stINFO_STRING>		lORDERID;

	public S_INFO_IABPENDINGCHECK()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		this.lORDERID = new List<stINFO_STRING>();
	}
	
	public void send()
	{
		ByteBuffer bffLw = new ByteBuffer();
		PKMAKER.make_String(bffLw ,szID);
		PKMAKER.make_String(bffLw ,szSID);
		PKMAKER.make_Byte(bffLw ,nLANG);
		PKMAKER.make_String(bffLw ,szGAMECODE);
		// The count is taken from the list when send runs and is written before the entries. An
		// empty lORDERID still sends a zero count.
		int nEndCount1 = lORDERID.Count;
		PKMAKER.make_Long(bffLw ,nEndCount1);
		for ( int i=0; i<nEndCount1; i++ )
		{
			stINFO_STRING ORDERIDTmp = lORDERID[i];
			ORDERIDTmp.get(bffLw);
		}
		GameSocket.WritePacket(4090, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_IABPENDINGCHECK()
	{
	}
	
	public void clear()
	{
		this.szID		= string.Empty;
		this.szSID		= string.Empty;
		this.nLANG		= 0;
		this.szGAMECODE		= string.Empty;
		for ( int i = 0 ; i < lORDERID.Count ; i++ )
		{
			stINFO_STRING kINFO_STRING = lORDERID[i];
			kINFO_STRING.clear();
		};
		lORDERID.Clear();
	}
};



public class R_INFO_IABPENDINGCHECK
{
	public List<stINFO_STRING>		lPENDINGORDERID;
	
	public R_INFO_IABPENDINGCHECK ( ByteBuffer[] bBuffer  )
	{
		int nEndCount = 0;
		
		this.lPENDINGORDERID = new List<stINFO_STRING>();
		// The whole reply is this count and its entries, and a zero count gives an empty list.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_STRING kINFO_STRING = new stINFO_STRING ();
			kINFO_STRING.set(bBuffer);
			lPENDINGORDERID.Add( kINFO_STRING );
		};
	}

	~R_INFO_IABPENDINGCHECK()
	{
	}
	
	public void clear()
	{
		for ( int i = 0 ; i < lPENDINGORDERID.Count ; i++ )
		{
			stINFO_STRING kINFO_STRING = lPENDINGORDERID[i];
			kINFO_STRING.clear();
		};
		lPENDINGORDERID.Clear();
	}
};
