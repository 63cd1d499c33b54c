/*
 * Builds and parses binary messages for a game socket protocol. The S_ classes hold request fields
 * and, in send(), write them in a fixed order into a new ByteBuffer through PKMAKER.make_* calls,
 * then pass the bytes to GameSocket.WritePacket under a numeric packet id. The R_ classes decode a
 * reply entirely in their constructor: each PKMAKER.get_* call and each nested set() takes the
 * next value from the same ByteBuffer array, so the read order must match the sender's layout
 * exactly. Lists travel as a Long count followed by that many records. clear() resets an instance,
 * clearing nested records before emptying each list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Request carrying a finished game's score, index pair, timings and a per-entry score log. It is
/// sent as packet 4092.
/// </summary>
public class S_INFO_GAMERESULTREQ2 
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
	/// <summary>
	/// Serialized after the timing fields as a count followed by one record per entry, so list
	/// order is wire order.
	/// </summary>
	public List<stINFO_SCORELOG>	lSCORELOG;
	public string szMONTH;

	public S_INFO_GAMERESULTREQ2()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nGAMESCORE	= 0;
		nGAMEIDX_H	= 0;
		nGAMEIDX_L	= 0;
		nPLAYTIME		= 0;
		nPAUSETIME		= 0;
		lSCORELOG	= new List<stINFO_SCORELOG>();
		szMONTH		= string.Empty;
	}
	/// <summary>
	/// Wire layout: three session fields (ID, SID, one-byte language), the game code, five Long
	/// fields, the length-prefixed score log, and finally szMONTH. Each call to send serializes the
	/// current field values into a fresh buffer, so it can be called again after the fields change.
	/// </summary>
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();

		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// Every int from here to the log count is written with make_Long, while nLANG above uses
		// make_Byte, so the two take different encodings on the wire.
		PKMAKER.make_Long( bb, nGAMESCORE );
		PKMAKER.make_Long( bb, nGAMEIDX_H );
		PKMAKER.make_Long( bb, nGAMEIDX_L );
		PKMAKER.make_Long( bb, nPLAYTIME );
		PKMAKER.make_Long( bb, nPAUSETIME );
		
		// The count is written before the records so the reader knows how many to consume. With 3
		// log entries the buffer gets Long 3, then three serialized records. With an empty list it
		// gets Long 0 and goes straight on to szMONTH.
		int cnt = lSCORELOG.Count;
		PKMAKER.make_Long( bb, cnt );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_SCORELOG data = lSCORELOG[i];
			// Here each record writes itself into bb through get(bb); this is the serializing
			// direction.
			data.get( bb );
		}

		// szMONTH comes after the variable-length log, so the receiver can reach it only by
		// reading every log record first.
		PKMAKER.make_String( bb, szMONTH );
		
		// bb._nAddPos is passed with the array as the length for WritePacket, alongside the packet
		// id 4092.
		GameSocket.WritePacket( 4092, bb.array(), bb._nAddPos);
	}
	~S_INFO_GAMERESULTREQ2()
	{
		
	}
	/// <summary>
	/// Returns every field to its constructor value so the instance can be reused for another
	/// result. The list object itself is kept and only emptied.
	/// </summary>
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nGAMESCORE	= 0;
		nGAMEIDX_H	= 0;
		nGAMEIDX_L	= 0;
		nPLAYTIME		= 0;
		nPAUSETIME		= 0;
		// Each record is cleared before the list is emptied. This leaves any outside references to
		// those records reset as well.
		for( int i = 0; i < lSCORELOG.Count; i++ )
		{
			stINFO_SCORELOG data = lSCORELOG[i];
			data.clear();
		}
		lSCORELOG.Clear();
		szMONTH		= string.Empty;
	}
}

/// <summary>
/// Reply holding a list of invite records followed by a result message, decoded in that order.
/// </summary>
public class R_INFO_FBINVITEINFO 
{
	public List<stINFO_FBINVITEDATA> lINVITELIST;
	public string szRESULTMSG;

	public R_INFO_FBINVITEINFO( ByteBuffer[] bBuffer )
	{
		int cnt = 0;

		lINVITELIST = new List<stINFO_FBINVITEDATA>();
		// The leading Long is the record count. A count of 0 yields an empty list, and the next
		// read is the message string.
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_FBINVITEDATA data = new stINFO_FBINVITEDATA();
			// set() reads one record's fields from the shared buffer, which leaves the next
			// record's fields as the next values to be read.
			data.set( bBuffer );
			lINVITELIST.Add( data );
		}

		// Read only after every invite record, because it follows them on the wire.
		szRESULTMSG = PKMAKER.get_String( bBuffer );
	}
	~R_INFO_FBINVITEINFO()
	{}
	public void clear()
	{
		for( int i = 0; i < lINVITELIST.Count; i++ )
		{
			stINFO_FBINVITEDATA data = lINVITELIST[i];
			data.clear();
		}
		lINVITELIST.Clear();
		szRESULTMSG = string.Empty;
	}
}

/// <summary>
/// Reply of two strings read back to back: szURL first, then szGAMECODES. Swapping the two reads
/// would swap their values.
/// </summary>
public class R_INFO_EVENTWEBURL 
{
	public string szURL;
	public string szGAMECODES;
	
	public R_INFO_EVENTWEBURL( ByteBuffer[] bBuffer )
	{
		szURL = PKMAKER.get_String( bBuffer );
		szGAMECODES = PKMAKER.get_String( bBuffer );
	}
	~R_INFO_EVENTWEBURL()
	{}
	public void clear()
	{
		szURL = string.Empty;
		szGAMECODES = string.Empty;
	}
}

/// <summary>
/// Request made up only of the common header that opens every request here: ID, SID, a one-byte
/// language and the game code. It is sent as packet 4201.
/// </summary>
public class S_INFO_READYPAGEINFOREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	
	public S_INFO_READYPAGEINFOREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();

		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		// The language is written with make_Byte, not make_Long, so the server reads a byte-sized
		// field at this position.
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		
		GameSocket.WritePacket( 4201, bb.array(), bb._nAddPos);
	}
	~S_INFO_READYPAGEINFOREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	
}

/// <summary>
/// Reply decoded as: a fleet record, two length-prefixed item lists (lITEMS, then lOWNITEMS), and
/// seven trailing Long values.
/// </summary>
public class R_INFO_READYPAGEINFOREQ_R 
{
	public stINFO_FLEETINFO_R	stMYFLEET;
	public List<stINFO_GAMEITEM_R>	lITEMS;
	public List<stINFO_GAMEITEM_R> lOWNITEMS;
	public int						nMAXGAMECNT;
	public int						nCURGAMECNT;
	public int						nCHARGETIME;
	public int						nGAMEMONEY_H;
	public int						nGAMEMONEY_L;
	public int						nCOIN_H;
	public int						nCOIN_L;

	public R_INFO_READYPAGEINFOREQ_R( ByteBuffer[] bBuffer )
	{
		stMYFLEET = new stINFO_FLEETINFO_R();
		// The fleet record is read first, before any count, because it opens the reply.
		stMYFLEET.set( bBuffer );
		
		int cnt = 0;
		
		lITEMS = new List<stINFO_GAMEITEM_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_GAMEITEM_R data = new stINFO_GAMEITEM_R();
			data.set( bBuffer );
			lITEMS.Add( data );
		}

		// Resetting cnt has no effect on the result, since the next line overwrites it. The second
		// list's own count prefix comes right after the last record of the first list.
		cnt = 0;
		lOWNITEMS = new List<stINFO_GAMEITEM_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_GAMEITEM_R data = new stINFO_GAMEITEM_R();
			data.set( bBuffer );
			lOWNITEMS.Add( data );
		}

		// These seven Longs are read after both lists. A wrong record count in either list shifts
		// all seven.
		nMAXGAMECNT = PKMAKER.get_Long( bBuffer );
		nCURGAMECNT = PKMAKER.get_Long( bBuffer );
		nCHARGETIME = PKMAKER.get_Long( bBuffer );
		nGAMEMONEY_H = PKMAKER.get_Long( bBuffer );
		nGAMEMONEY_L = PKMAKER.get_Long( bBuffer );
		nCOIN_H = PKMAKER.get_Long( bBuffer );
		nCOIN_L = PKMAKER.get_Long( bBuffer );
	}
	~R_INFO_READYPAGEINFOREQ_R()
	{
		
	}
	public void clear()
	{
		// stMYFLEET is always created in the constructor, so clear can call it directly. clear()
		// does not reallocate it.
		stMYFLEET.clear();
		for( int i = 0; i < lITEMS.Count; i++ )
		{
			stINFO_GAMEITEM_R data = lITEMS[i];
			data.clear();
		}
		lITEMS.Clear();
		for( int i = 0; i < lOWNITEMS.Count; i++ )
		{
			stINFO_GAMEITEM_R data = lOWNITEMS[i];
			data.clear();
		}
		lOWNITEMS.Clear();
		nMAXGAMECNT	= 0;
		nCURGAMECNT	= 0;
		nCHARGETIME	= 0;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H	= 0;
		nCOIN_L	= 0;
	}
}

/// <summary>
/// Header-only request like the other four-field requests, sent as packet 4203.
/// </summary>
public class S_INFO_SHIPLISTREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	
	public S_INFO_SHIPLISTREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		
		GameSocket.WritePacket( 4203, bb.array(), bb._nAddPos);
	}
	~S_INFO_SHIPLISTREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	
}

/// <summary>
/// Reply of a single length-prefixed ship list. For example, a count of 2 reads two stINFO_SHIP_R
/// records and nothing more.
/// </summary>
public class R_INFO_SHIPLISTREQ_R 
{
	public List<stINFO_SHIP_R>	lSHIPLIST;

	public R_INFO_SHIPLISTREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		
		lSHIPLIST = new List<stINFO_SHIP_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_SHIP_R	data = new stINFO_SHIP_R();
			data.set( bBuffer );
			lSHIPLIST.Add( data );
		}
	}
	~R_INFO_SHIPLISTREQ_R()
	{
		
	}

	/// <summary>
	/// Clears each ship record, then empties the list. The list object itself is kept.
	/// </summary>
	public void clear()
	{
		for( int i = 0; i < lSHIPLIST.Count; i++ )
		{
			stINFO_SHIP_R	data = lSHIPLIST[i];
			data.clear();
		}
		lSHIPLIST.Clear();
	}
}

/// <summary>
/// Request with the common header followed by three action fields, sent as packet 4205.
/// </summary>
public class S_INFO_SHIPPINGREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nREQTYPE;
	public int		nCODE;
	public int		nPAYTYPE;
	
	public S_INFO_SHIPPINGREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nREQTYPE	= 0;
		nCODE		= 0;
		nPAYTYPE	= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// The wire widths are mixed: nREQTYPE as a byte, nCODE as a Long, nPAYTYPE as a byte.
		// Changing any of them changes how the server reads the bytes that follow.
		PKMAKER.make_Byte( bb, nREQTYPE );
		PKMAKER.make_Long( bb, nCODE );
		PKMAKER.make_Byte( bb, nPAYTYPE );
		
		GameSocket.WritePacket( 4205, bb.array(), bb._nAddPos);
	}
	~S_INFO_SHIPPINGREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nREQTYPE	= 0;
		nCODE		= 0;
		nPAYTYPE	= 0;
	}
	
}

/// <summary>
/// Reply holding the updated ship list, then a result message and four currency Longs, read in that
/// order.
/// </summary>
public class R_INFO_SHIPPINGREQ_R 
{
	public List<stINFO_SHIP_R>	lSHIPLIST;
	public string szRESULTMSG; 
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	
	public R_INFO_SHIPPINGREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		
		lSHIPLIST = new List<stINFO_SHIP_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_SHIP_R	data = new stINFO_SHIP_R();
			data.set( bBuffer );
			lSHIPLIST.Add( data );
		}
		
		// The message and the four Longs follow the ship records, so they are read only after the
		// list loop has finished.
		szRESULTMSG = PKMAKER.get_String( bBuffer ); 
		nGAMEMONEY_H = PKMAKER.get_Long( bBuffer );
		nGAMEMONEY_L = PKMAKER.get_Long( bBuffer );
		nCOIN_H = PKMAKER.get_Long( bBuffer );
		nCOIN_L = PKMAKER.get_Long( bBuffer );
	}
	~R_INFO_SHIPPINGREQ_R()
	{
		
	}
	public void clear()
	{
		for( int i = 0; i < lSHIPLIST.Count; i++ )
		{
			stINFO_SHIP_R	data = lSHIPLIST[i];
			data.clear();
		}
		lSHIPLIST.Clear();
		szRESULTMSG = string.Empty;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
}

/// <summary>
/// Request with the common header, then a one-byte type and a Long ship code, sent as packet 4207.
/// </summary>
public class S_INFO_SHIPCHANGEREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nTYPE;
	public int		nSHIPCODE;
	
	public S_INFO_SHIPCHANGEREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nTYPE		= 0;
		nSHIPCODE	= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// nTYPE is a byte and nSHIPCODE is a Long, in that order on the wire.
		PKMAKER.make_Byte( bb, nTYPE );
		PKMAKER.make_Long( bb, nSHIPCODE );
		
		GameSocket.WritePacket( 4207, bb.array(), bb._nAddPos);
	}
	~S_INFO_SHIPCHANGEREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nTYPE		= 0;
		nSHIPCODE	= 0;
	}
	
}

/// <summary>
/// Reply decoded in this order: ship list, one current-ship record, item list, owned-item list, and
/// a result message.
/// </summary>
public class R_INFO_SHIPCHANGEREQ_R 
{
	public List<stINFO_SHIP_R>	lSHIPLIST;
	public stINFO_SHIP_R	stCURSHIP;
	public List<stINFO_GAMEITEM_R>	lITEMS;
	public List<stINFO_GAMEITEM_R>	lOWNITEMS;
	public string szRESULTMSG; 
	
	public R_INFO_SHIPCHANGEREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		
		lSHIPLIST = new List<stINFO_SHIP_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_SHIP_R	data = new stINFO_SHIP_R();
			data.set( bBuffer );
			lSHIPLIST.Add( data );
		}
		
		// The single current-ship record sits between the ship list and the item lists, so it is
		// read exactly once at this point.
		stCURSHIP = new stINFO_SHIP_R();
		stCURSHIP.set( bBuffer );
		
		cnt = 0;
		lITEMS = new List<stINFO_GAMEITEM_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_GAMEITEM_R data = new stINFO_GAMEITEM_R();
			data.set( bBuffer );
			lITEMS.Add( data );
		}
		
		cnt = 0;
		lOWNITEMS = new List<stINFO_GAMEITEM_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_GAMEITEM_R data = new stINFO_GAMEITEM_R();
			data.set( bBuffer );
			lOWNITEMS.Add( data );
		}
		
		// Read last, after both item lists have been consumed.
		szRESULTMSG = PKMAKER.get_String( bBuffer ); 
	}
	~R_INFO_SHIPCHANGEREQ_R()
	{
		
	}
	public void clear()
	{
		for( int i = 0; i < lSHIPLIST.Count; i++ )
		{
			stINFO_SHIP_R	data = lSHIPLIST[i];
			data.clear();
		}
		lSHIPLIST.Clear();
		stCURSHIP.clear();
		for( int i = 0; i < lITEMS.Count; i++ )
		{
			stINFO_GAMEITEM_R	data = lITEMS[i];
			data.clear();
		}
		lITEMS.Clear();
		for( int i = 0; i < lOWNITEMS.Count; i++ )
		{
			stINFO_GAMEITEM_R	data = lOWNITEMS[i];
			data.clear();
		}
		lOWNITEMS.Clear();
		szRESULTMSG = string.Empty;
	}
}

/// <summary>
/// Header-only request, sent as packet 4209.
/// </summary>
public class S_INFO_PETLISTREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	
	public S_INFO_PETLISTREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		
		GameSocket.WritePacket( 4209, bb.array(), bb._nAddPos);
	}
	~S_INFO_PETLISTREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
	}
	
}

/// <summary>
/// Reply of one length-prefixed pet list.
/// </summary>
public class R_INFO_PETLISTREQ_R 
{
	public List<stINFO_PET_R> lPETLIST;
	
	public R_INFO_PETLISTREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		lPETLIST = new List<stINFO_PET_R>();
		
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_PET_R data = new stINFO_PET_R();
			data.set( bBuffer );
			lPETLIST.Add( data );
		}
	}
	~R_INFO_PETLISTREQ_R()
	{
	
	}

	public void clear()
	{
		for( int i = 0; i < lPETLIST.Count; i++ )
		{
			stINFO_PET_R data = lPETLIST[i];
			data.clear();
		}
		lPETLIST.Clear();
	}	
}

/// <summary>
/// Request with the common header plus two one-byte fields, sent as packet 4211.
/// </summary>
public class S_INFO_DRAWPETREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nREQTYPE;
	public int		nPAYTYPE;
	
	public S_INFO_DRAWPETREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nREQTYPE	= 0;
		nPAYTYPE	= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// Both nREQTYPE and nPAYTYPE use make_Byte, so each takes the byte encoding.
		PKMAKER.make_Byte( bb, nREQTYPE );
		PKMAKER.make_Byte( bb, nPAYTYPE );
		
		GameSocket.WritePacket( 4211, bb.array(), bb._nAddPos);
	}
	~S_INFO_DRAWPETREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nREQTYPE	= 0;
		nPAYTYPE	= 0;
	}
	
}

/// <summary>
/// Reply decoded in this order: pet list, one pet-result record, a result message, then four
/// currency Longs.
/// </summary>
public class R_INFO_DRAWPETREQ_R 
{
	public List<stINFO_PET_R> lPETLIST;
	public stINFO_PETRESULT_R	stDRAWPET;
	public string szRESULTMSG; 
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	
	public R_INFO_DRAWPETREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		lPETLIST = new List<stINFO_PET_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_PET_R data = new stINFO_PET_R();
			data.set( bBuffer );
			lPETLIST.Add( data );
		}
		
		// The result record is read right after the last pet in the list and before the message.
		stDRAWPET = new stINFO_PETRESULT_R();
		stDRAWPET.set( bBuffer );
		
		szRESULTMSG = PKMAKER.get_String( bBuffer ); 
		nGAMEMONEY_H = PKMAKER.get_Long( bBuffer );
		nGAMEMONEY_L = PKMAKER.get_Long( bBuffer );
		nCOIN_H = PKMAKER.get_Long( bBuffer );
		nCOIN_L = PKMAKER.get_Long( bBuffer );
	}
	~R_INFO_DRAWPETREQ_R()
	{
	
	}

	public void clear()
	{
		for( int i = 0; i < lPETLIST.Count; i++ )
		{
			stINFO_PET_R	data = lPETLIST[i];
			data.clear();
		}
		lPETLIST.Clear();
		// stDRAWPET is always created by the constructor, so clearing it here cannot hit null on
		// an instance built through that constructor.
		stDRAWPET.clear();
		szRESULTMSG = string.Empty;
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
}
/// <summary>
/// Request with the common header and an index pair written as two Longs, H before L. It is sent as
/// packet 4213.
/// </summary>
public class S_INFO_PETINFOREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nIDX_H;
	public int		nIDX_L;
	
	public S_INFO_PETINFOREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// The order is H then L; swapping the two writes would send the pair reversed.
		PKMAKER.make_Long( bb, nIDX_H );
		PKMAKER.make_Long( bb, nIDX_L );
		
		
		GameSocket.WritePacket( 4213, bb.array(), bb._nAddPos);
	}
	~S_INFO_PETINFOREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
	}
	
}

/// <summary>
/// Reply made of a single pet-detail record, filled by its own set() from the buffer.
/// </summary>
public class R_INFO_PETINFOREQ_R 
{
	public stINFO_PETDETAIL_R	stPETINFO;
	public R_INFO_PETINFOREQ_R( ByteBuffer[] bBuffer )
	{
		stPETINFO = new stINFO_PETDETAIL_R();
		stPETINFO.set( bBuffer );
	}
	~R_INFO_PETINFOREQ_R()
	{
		
	}
	public void clear()
	{
		stPETINFO.clear();
	}
}

/// <summary>
/// Same layout as the pet-info request (header plus H/L Longs), but sent as packet 4215.
/// </summary>
public class S_INFO_PETLVUPREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nIDX_H;
	public int		nIDX_L;
	
	public S_INFO_PETLVUPREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		PKMAKER.make_Long( bb, nIDX_H );
		PKMAKER.make_Long( bb, nIDX_L );
		
		
		GameSocket.WritePacket( 4215, bb.array(), bb._nAddPos);
	}
	~S_INFO_PETLVUPREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
	}
	
}

/// <summary>
/// Reply decoded in this order: pet list, pet-detail record, result message, then two Longs.
/// </summary>
public class R_INFO_PETLVUPREQ_R 
{
	public List<stINFO_PET_R> lPETLIST;
	public stINFO_PETDETAIL_R	stPETINFO;
	public string szRESULTMSG; 
	public int nCOIN_H;
	public int nCOIN_L;
	
	public R_INFO_PETLVUPREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		lPETLIST = new List<stINFO_PET_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_PET_R data = new stINFO_PET_R();
			data.set( bBuffer );
			lPETLIST.Add( data );
		}
		
		stPETINFO = new stINFO_PETDETAIL_R();
		stPETINFO.set( bBuffer );
		
		// The message is read only after the detail record, so a detail record of the wrong size
		// would corrupt it and the two Longs that follow.
		szRESULTMSG = PKMAKER.get_String( bBuffer ); 
		nCOIN_H = PKMAKER.get_Long( bBuffer );
		nCOIN_L = PKMAKER.get_Long( bBuffer );
	}
	~R_INFO_PETLVUPREQ_R()
	{
	
	}
	public void clear()
	{
		for( int i = 0; i < lPETLIST.Count; i++ )
		{
			stINFO_PET_R	data = lPETLIST[i];
			data.clear();
		}
		lPETLIST.Clear();
		stPETINFO.clear();
		szRESULTMSG = string.Empty;
		nCOIN_H = 0;
		nCOIN_L = 0;
	}
}

/// <summary>
/// Request with the common header, an H/L index pair as Longs, then two one-byte fields. It is sent
/// as packet 4217.
/// </summary>
public class S_INFO_PETUSINGREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nIDX_H;
	public int		nIDX_L;
	public int		nPOS;
	public int		nUSETYPE;
	
	public S_INFO_PETUSINGREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
		nPOS		= 0;
		nUSETYPE	= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		PKMAKER.make_Long( bb, nIDX_H );
		PKMAKER.make_Long( bb, nIDX_L );
		// nPOS and nUSETYPE each go out with make_Byte after the Long pair.
		PKMAKER.make_Byte( bb, nPOS );
		PKMAKER.make_Byte( bb, nUSETYPE );
		
		
		GameSocket.WritePacket( 4217, bb.array(), bb._nAddPos);
	}
	~S_INFO_PETUSINGREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nIDX_H		= 0;
		nIDX_L		= 0;
		nPOS		= 0;
		nUSETYPE	= 0;
	}
	
}

/// <summary>
/// Reply with two separate length-prefixed pet lists, each with its own count, followed by a result
/// message.
/// </summary>
public class R_INFO_PETUSINGREQ_R 
{
	public List<stINFO_PET_R> lPETLIST;
    public List<stINFO_PET_R> lMYPET;
	public string szRESULTMSG; 
	
	public R_INFO_PETUSINGREQ_R( ByteBuffer[] bBuffer )
	{
		int cnt = 0;
		lPETLIST = new List<stINFO_PET_R>();
		cnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < cnt; i++ )
		{
			stINFO_PET_R data = new stINFO_PET_R();
			data.set( bBuffer );
			lPETLIST.Add( data );
		}
		
        cnt = 0;
        lMYPET = new List<stINFO_PET_R>();
        // The second count is read directly after the last record of the first list. With counts 3
        // and 0, for example, three records are read, then Long 0, then the message.
        cnt = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < cnt; i++)
        {
            stINFO_PET_R data = new stINFO_PET_R();
            data.set(bBuffer);
            lMYPET.Add(data);
        }

        szRESULTMSG = PKMAKER.get_String(bBuffer);
	}
	~R_INFO_PETUSINGREQ_R()
	{
	
	}
	/// <summary>
	/// Both lists are cleared record by record and then emptied, and the message is reset.
	/// </summary>
	public void clear()
	{
		for( int i = 0; i < lPETLIST.Count; i++ )
		{
			stINFO_PET_R	data = lPETLIST[i];
			data.clear();
		}
		lPETLIST.Clear();
		for( int i = 0; i < lMYPET.Count; i++ )
		{
            stINFO_PET_R data = lMYPET[i];
			data.clear();
		}
		lMYPET.Clear();
		szRESULTMSG = string.Empty;
	}
}

/// <summary>
/// Request with the common header and two index pairs as Longs, written in the order main H, main
/// L, mix H, mix L. It is sent as packet 4219.
/// </summary>
public class S_INFO_PETMIXPREVIEWREQ_R 
{
	public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nMAINIDX_H;
	public int		nMAINIDX_L;
	public int		nMIXIDX_H;
	public int		nMIXIDX_L;
	
	public S_INFO_PETMIXPREVIEWREQ_R()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nMAINIDX_H		= 0;
		nMAINIDX_L		= 0;
		nMIXIDX_H		= 0;
		nMIXIDX_L		= 0;
	}
	public void send()
	{
		ByteBuffer bb = new ByteBuffer();
		
		PKMAKER.make_String( bb, szID );
		PKMAKER.make_String( bb, szSID );
		PKMAKER.make_Byte( bb, nLANG );
		PKMAKER.make_String( bb, szGAMECODE );
		// The four Longs must keep this order, because the receiver reads them by position alone.
		PKMAKER.make_Long( bb, nMAINIDX_H );
		PKMAKER.make_Long( bb, nMAINIDX_L );
		PKMAKER.make_Long( bb, nMIXIDX_H );
		PKMAKER.make_Long( bb, nMIXIDX_L );
		
		GameSocket.WritePacket( 4219, bb.array(), bb._nAddPos);
	}
	~S_INFO_PETMIXPREVIEWREQ_R()
	{
		
	}
	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nMAINIDX_H		= 0;
		nMAINIDX_L		= 0;
		nMIXIDX_H		= 0;
		nMIXIDX_L		= 0;
	}
	
}
