/*
 * Sends szID, szSID, the language and the game code as packet 4071. The reply is a single
 * count-prefixed list of play items, and each entry reads its own fields through set.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_INFO_PLAYITEMREQ
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;

	public S_INFO_PLAYITEMREQ()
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
		GameSocket.WritePacket(4071, bffLw.array(), bffLw._nAddPos);
	}

	~S_INFO_PLAYITEMREQ()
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



public class R_INFO_PLAYITEMREQ
{
	public List<stINFO_PLAYITEM>		lPLAYITEMLIST;
	
	public R_INFO_PLAYITEMREQ ( ByteBuffer[] bBuffer  )
	{
		int nEndCount = 0;
		
		lPLAYITEMLIST = new List<stINFO_PLAYITEM>();
		
		// The reply opens with the item count. A zero count gives an empty lPLAYITEMLIST and reads
		// nothing more.
		nEndCount = PKMAKER.get_Long(bBuffer);
		for ( int i = 0 ; i < nEndCount ; i++ )
		{
			stINFO_PLAYITEM kINFO_PLAYITEM = new stINFO_PLAYITEM ();
			kINFO_PLAYITEM.set(bBuffer);
			lPLAYITEMLIST.Add( kINFO_PLAYITEM );
		};
	}

	~R_INFO_PLAYITEMREQ()
	{
	}
	
	public void clear()
	{
		// Each item is cleared before the list is emptied.
		for ( int i = 0 ; i < lPLAYITEMLIST.Count ; i++ )
		{
			stINFO_PLAYITEM kINFO_PLAYITEM = lPLAYITEMLIST[i];
			kINFO_PLAYITEM.clear();
		};
		lPLAYITEMLIST.Clear();
	}
};
