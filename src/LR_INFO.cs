/*
 * Request and reply message classes for one network protocol. Each S_ class holds request fields,
 * and its send() writes them in a fixed order with PKMAKER's make_ helpers into a fresh
 * ByteBuffer, then hands that buffer to GameSocket.WritePacket under a packet number. Each R_
 * class is built from a received ByteBuffer[] and takes its fields out with PKMAKER's get_ helpers
 * and nested set(bBuffer) calls, in statement order, so a field's place in the code is its place
 * in the data. Counted lists are read as a get_Long count followed by that many entries. Every
 * clear() resets fields to their defaults and clears each list element before emptying the list.
 */
using UnityEngine;

//S
public class S_INFO_CONNECTREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public int nDEVICETYPE;
	public string szGAMECODE;
	public string szVERSION;
	public string szPROVIDEID;
	
    /// <summary>
    /// Starts every string as empty and every number as zero. clear() restores the same values, so
    /// a reused instance sends the same defaults as a new one unless its fields are set again.
    /// </summary>
    public S_INFO_CONNECTREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nDEVICETYPE = 0;
		szGAMECODE = string.Empty;
		szVERSION = string.Empty;
		szPROVIDEID = string.Empty;
    }

    /// <summary>
    /// Builds a new ByteBuffer on each call, so nothing carries over between sends. The seven
    /// fields go out as five strings and two make_Byte values, in the order szID, szSID, nLANG,
    /// nDEVICETYPE, szGAMECODE, szVERSION, szPROVIDEID.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_Byte(_bReqBuffer, nDEVICETYPE);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		PKMAKER.make_String(_bReqBuffer, szVERSION);
		PKMAKER.make_String(_bReqBuffer, szPROVIDEID);
		
        // Reordering or retyping any of the make_ calls above changes the layout that the
        // receiving side parses under packet number 4002.
        GameSocket.WritePacket(4002, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_CONNECTREQ()
    {
		
    }
	/// <summary>
	/// Lists the same fields as the constructor. If the two drift apart, a reused instance sends a
	/// field left over from its previous use.
	/// </summary>
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nDEVICETYPE = 0;
		szGAMECODE = string.Empty;
		szVERSION = string.Empty;
		szPROVIDEID = string.Empty;
    }
}
//R
public class R_INFO_CONNECTREQ
{
	/// <summary>
	/// The constructor fills these in declaration order. clear() resets these objects in place
	/// rather than replacing them, so a reference taken before clear() sees the reset values.
	/// </summary>
	public stINFO_MINIPROFILE stMYINFO;
	public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
	
	public System.Collections.Generic.List<stINFO_RANKINFO> lRANKLIST;
	public System.Collections.Generic.List<stINFO_GIFTBOXMSG> lGIFTLIST;
	public stINFO_NOTICEINFO stNOTICEINFO;

    /// <summary>
    /// Parses the reply in one pass: the profile, level and option blocks first, then the rank
    /// list, the gift list and the notice block. Each set(bBuffer) and get_Long takes the next
    /// fields from the same bBuffer, so swapping any two statements misreads every field after
    /// them.
    /// </summary>
    public R_INFO_CONNECTREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_MINIPROFILE();
		stMYINFO.set(bBuffer);
		
		stMYLEVEL = new stINFO_CASUALLEVEL();
		stMYLEVEL.set(bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
		
		//ranklist
		int nRanklistCnt = 0;
		
		lRANKLIST = new System.Collections.Generic.List<stINFO_RANKINFO>();
		// The count comes from get_Long. A count of 3 creates three stINFO_RANKINFO entries, each
		// filled by set before the gift count is read. A count of 0 or less leaves lRANKLIST empty
		// and moves straight on.
		nRanklistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nRanklistCnt;i++)
		{
			stINFO_RANKINFO pRanklist = new stINFO_RANKINFO();
			pRanklist.set(bBuffer);
				
			lRANKLIST.Add(pRanklist);
		}
		
		//gift list
		int nGiftlistCnt = 0;
		
		lGIFTLIST = new System.Collections.Generic.List<stINFO_GIFTBOXMSG>();
		// This uses the same count-then-entries pattern as the rank list. The gift count is read
		// only after the last rank entry has been consumed.
		nGiftlistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nGiftlistCnt;i++)
		{
			stINFO_GIFTBOXMSG pGiftlist = new stINFO_GIFTBOXMSG();
			pGiftlist.set(bBuffer);
				
			lGIFTLIST.Add(pGiftlist);
		}
		
		// The notice block is the last part of this reply and is read after both lists.
		stNOTICEINFO = new stINFO_NOTICEINFO();
		stNOTICEINFO.set(bBuffer);
    }

    ~R_INFO_CONNECTREQ()
    {
    }
	
	/// <summary>
	/// Clears each nested block and each list element before emptying the lists. It needs the
	/// constructor to have created every field, because it calls clear on each one directly.
	/// </summary>
	public void clear()
	{
		stMYINFO.clear();
		stMYLEVEL.clear();
		stMYOPTION.clear();
		
		for(int i=0;i<lRANKLIST.Count;i++)
		{
			stINFO_RANKINFO pItem = lRANKLIST[i];
			pItem.clear();
		}
		lRANKLIST.Clear();
		
		for(int i=0;i<lGIFTLIST.Count;i++)
		{
			stINFO_GIFTBOXMSG pItem = lGIFTLIST[i];
			pItem.clear();
		}
		lGIFTLIST.Clear();
		
		stNOTICEINFO.clear();
	}
}

//R
public class R_INFO_CONNECTREQERR
{
	public string szERRMSG;

    /// <summary>
    /// The error reply carries a single string and nothing else.
    /// </summary>
    public R_INFO_CONNECTREQERR(ByteBuffer[] bBuffer)
    {
		szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INFO_CONNECTREQERR()
    {
    }
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
}

//S
public class S_INFO_SENDGIFTREQ
{
	public string szFROMID;
	public string szFROMSID;
	public int nLANG;
	public string szTOID;
	public string szGAMECODE;
	
    public S_INFO_SENDGIFTREQ()
    {
		szFROMID = string.Empty;
		szFROMSID = string.Empty;
		nLANG = 0;
		szTOID = string.Empty;
		szGAMECODE = string.Empty;
    }

    /// <summary>
    /// Writes szFROMID, szFROMSID, nLANG (through make_Byte), szTOID and szGAMECODE in that order,
    /// and sends them as packet 4005.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szFROMID);
		PKMAKER.make_String(_bReqBuffer, szFROMSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szTOID);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4005, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_SENDGIFTREQ()
    {
		
    }
	public void clear()
	{
		szFROMID = string.Empty;
		szFROMSID = string.Empty;
		nLANG = 0;
		szTOID = string.Empty;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_SENDGIFTREQ
{
	public int nISSUCCESS;
	public string szTONICK;
	public string szRESULTMSG;
	public int nSENDGOLD;

    /// <summary>
    /// Reads one get_Byte, two get_String and one get_Long, in that order. nISSUCCESS keeps the
    /// get_Byte value as read, and this class does not interpret it.
    /// </summary>
    public R_INFO_SENDGIFTREQ(ByteBuffer[] bBuffer)
    {
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szTONICK = PKMAKER.get_String(bBuffer);
		szRESULTMSG = PKMAKER.get_String(bBuffer);
		nSENDGOLD = PKMAKER.get_Long(bBuffer);
    }

    ~R_INFO_SENDGIFTREQ()
    {
    }
	
	public void clear()
	{
		nISSUCCESS = 0;
		szTONICK = string.Empty;
		szRESULTMSG = string.Empty;
		nSENDGOLD = 0;
	}
}

//S
public class S_INFO_CHECKINCHANNEL
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	public int nCHNO;
	
    public S_INFO_CHECKINCHANNEL()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nCHNO = 0;
    }

    /// <summary>
    /// nCHNO goes last, after szGAMECODE, through make_Byte like nLANG. The packet number is 4007.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		PKMAKER.make_Byte(_bReqBuffer, nCHNO);
		
        GameSocket.WritePacket(4007, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_CHECKINCHANNEL()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		nCHNO = 0;
    }
}
//R
public class R_INFO_CHECKINCHANNEL
{
	public int nISSUCCESS;
	public string szIP;
	public int nPORT;
	public int nCHNO;
	public string szERRMSG;

    /// <summary>
    /// Fields arrive as get_Byte, get_String, get_Long, get_Byte, get_String. nPORT is read with
    /// get_Long and nCHNO with get_Byte, so the two numbers use different helpers even though both
    /// are stored as int.
    /// </summary>
    public R_INFO_CHECKINCHANNEL(ByteBuffer[] bBuffer)
    {
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szIP = PKMAKER.get_String(bBuffer);
		nPORT = PKMAKER.get_Long(bBuffer);
		nCHNO = PKMAKER.get_Byte(bBuffer);
		szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INFO_CHECKINCHANNEL()
    {
    }
	
	public void clear()
	{
		nISSUCCESS = 0;
		szIP = string.Empty;
		nPORT = 0;
		nCHNO = 0;
		szERRMSG = string.Empty;
	}
}

//R
public class R_INFO_CHANNELLISTREQ
{
	/// <summary>
	/// Only the constructor fills this list. clear() empties it but keeps the same list object.
	/// </summary>
	public System.Collections.Generic.List<stCHANNELLISTINFO> lCHANNELLIST;

    /// <summary>
    /// A count read by get_Long, then that many stCHANNELLISTINFO entries. Zero or less leaves the
    /// list empty.
    /// </summary>
    public R_INFO_CHANNELLISTREQ(ByteBuffer[] bBuffer)
    {
		//channellist
		int nChannelllist = 0;
		
		lCHANNELLIST = new System.Collections.Generic.List<stCHANNELLISTINFO>();
		nChannelllist = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nChannelllist;i++)
		{
			stCHANNELLISTINFO pChannellist = new stCHANNELLISTINFO();
			pChannellist.set(bBuffer);
				
			lCHANNELLIST.Add(pChannellist);
		}
    }

    ~R_INFO_CHANNELLISTREQ()
    {
    }
	
	public void clear()
	{
		// Each entry's own clear runs before the list is emptied, so an entry still referenced
		// elsewhere also ends up reset.
		for(int i=0;i<lCHANNELLIST.Count;i++)
		{
			stCHANNELLISTINFO pItem = lCHANNELLIST[i];
			pItem.clear();
		}
		lCHANNELLIST.Clear();
	}
}

//S
public class S_INFO_MAININFOREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
    public S_INFO_MAININFOREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }

    /// <summary>
    /// The four-field layout (szID, szSID, nLANG, szGAMECODE) is shared by the rank, channel list,
    /// my-page and shop requests. Only the packet number, here 4010, tells them apart.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4010, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_MAININFOREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_MAININFOREQ
{
	public stINFO_MINIPROFILE stMYINFO;
	public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
	
	public System.Collections.Generic.List<stINFO_RANKINFO> lRANKLIST;
	public System.Collections.Generic.List<stINFO_GIFTBOXMSG> lGIFTLIST;
	public stINFO_NOTICEINFO stNOTICEINFO;

    /// <summary>
    /// Parses exactly the same layout as R_INFO_CONNECTREQ: profile, level, option, rank list, gift
    /// list, notice. A change to one of these two constructors needs the matching change in the
    /// other while both replies keep that layout.
    /// </summary>
    public R_INFO_MAININFOREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_MINIPROFILE();
		stMYINFO.set(bBuffer);
		
		stMYLEVEL = new stINFO_CASUALLEVEL();
		stMYLEVEL.set(bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
		
		//ranklist
		int nRanklistCnt = 0;
		
		lRANKLIST = new System.Collections.Generic.List<stINFO_RANKINFO>();
		// A count of 0 or less skips the loop. Otherwise each entry consumes its own fields before
		// the next entry is set.
		nRanklistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nRanklistCnt;i++)
		{
			stINFO_RANKINFO pRanklist = new stINFO_RANKINFO();
			pRanklist.set(bBuffer);
				
			lRANKLIST.Add(pRanklist);
		}
		
		//gift list
		int nGiftlistCnt = 0;
		
		lGIFTLIST = new System.Collections.Generic.List<stINFO_GIFTBOXMSG>();
		nGiftlistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nGiftlistCnt;i++)
		{
			stINFO_GIFTBOXMSG pGiftlist = new stINFO_GIFTBOXMSG();
			pGiftlist.set(bBuffer);
				
			lGIFTLIST.Add(pGiftlist);
		}
		
		stNOTICEINFO = new stINFO_NOTICEINFO();
		stNOTICEINFO.set(bBuffer);
    }

    ~R_INFO_MAININFOREQ()
    {
    }
	
	/// <summary>
	/// Follows the same order as R_INFO_CONNECTREQ.clear: the nested blocks, then the rank and gift
	/// entries, then the notice block.
	/// </summary>
	public void clear()
	{
		stMYINFO.clear();
		stMYLEVEL.clear();
		stMYOPTION.clear();
		
		for(int i=0;i<lRANKLIST.Count;i++)
		{
			stINFO_RANKINFO pItem = lRANKLIST[i];
			pItem.clear();
		}
		lRANKLIST.Clear();
		
		for(int i=0;i<lGIFTLIST.Count;i++)
		{
			stINFO_GIFTBOXMSG pItem = lGIFTLIST[i];
			pItem.clear();
		}
		lGIFTLIST.Clear();
		
		stNOTICEINFO.clear();
	}
}

//R
public class R_INFO_REQERR
{
	public int nPACKETNUM;
	public int nERRCODE;
	public string szERRMSG;

    /// <summary>
    /// Reads nPACKETNUM with get_Long, nERRCODE with get_Byte and szERRMSG with get_String, in that
    /// order. All three are kept exactly as read.
    /// </summary>
    public R_INFO_REQERR(ByteBuffer[] bBuffer)
    {
		nPACKETNUM = PKMAKER.get_Long(bBuffer);
		nERRCODE = PKMAKER.get_Byte(bBuffer);
		szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INFO_REQERR()
    {
    }
	
	public void clear()
	{
		nPACKETNUM = 0;
		nERRCODE = 0;
		szERRMSG = string.Empty;
	}
}

//S
public class S_INFO_RANKINFOREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
    public S_INFO_RANKINFOREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4013, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_RANKINFOREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_RANKINFOREQ
{
	public System.Collections.Generic.List<stINFO_RANKINFO> lRANKLIST;

    /// <summary>
    /// Uses the same count-then-entries parsing as the rank list inside the connect and main info
    /// replies, without the profile, gift or notice parts around it.
    /// </summary>
    public R_INFO_RANKINFOREQ(ByteBuffer[] bBuffer)
    {
		//ranklist
		int nRanklistCnt = 0;
		
		lRANKLIST = new System.Collections.Generic.List<stINFO_RANKINFO>();
		nRanklistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nRanklistCnt;i++)
		{
			stINFO_RANKINFO pRanklist = new stINFO_RANKINFO();
			pRanklist.set(bBuffer);
				
			lRANKLIST.Add(pRanklist);
		}
    }

    ~R_INFO_RANKINFOREQ()
    {
    }
	
	public void clear()
	{
		for(int i=0;i<lRANKLIST.Count;i++)
		{
			stINFO_RANKINFO pItem = lRANKLIST[i];
			pItem.clear();
		}
		lRANKLIST.Clear();
	}
}

//S
public class S_INFO_CHANNELLISTREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
    public S_INFO_CHANNELLISTREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4015, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_CHANNELLISTREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }
}

//S
public class S_INFO_MYPAGEREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
    public S_INFO_MYPAGEREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        // Packet 4016 carries the same four fields in the same order as the main info and rank
        // requests.
        GameSocket.WritePacket(4016, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_MYPAGEREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_MYPAGEREQ
{
	public stINFO_USERINFO stMYINFO;
	public stINFO_CASUALLEVEL stMYLEVEL;
    public stINFO_USEROPTION stMYOPTION;
	
	public stINFO_PHOTOINFO stMYPHOTO;

    /// <summary>
    /// Starts with a stINFO_USERINFO rather than the stINFO_MINIPROFILE used by the connect and
    /// main info replies. The level, option and photo blocks follow in that order.
    /// </summary>
    public R_INFO_MYPAGEREQ(ByteBuffer[] bBuffer)
    {
        stMYINFO = new stINFO_USERINFO();
		stMYINFO.set(bBuffer);
		
		stMYLEVEL = new stINFO_CASUALLEVEL();
		stMYLEVEL.set(bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
		
		stMYPHOTO = new stINFO_PHOTOINFO();
		stMYPHOTO.set(bBuffer);
    }

    ~R_INFO_MYPAGEREQ()
    {
    }
	
	public void clear()
	{
		stMYINFO.clear();
		stMYLEVEL.clear();
		stMYOPTION.clear();
		
		stMYPHOTO.clear();
	}
}

//S
public class S_INFO_OPTIONCHANGE
{
	public string szID;
	public string szSID;
	public int nLANG;
	public int nRECMSG;
	public int nRECINVITEFRIEND;
	public string szSTATUSMSG;
	
    public S_INFO_OPTIONCHANGE()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nRECMSG = 0;
		nRECINVITEFRIEND = 0;
		szSTATUSMSG = string.Empty;
    }

    /// <summary>
    /// Three make_Byte values (nLANG, nRECMSG, nRECINVITEFRIEND) follow the two strings, and
    /// szSTATUSMSG comes last. The packet number is 4018.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_Byte(_bReqBuffer, nRECMSG);
		PKMAKER.make_Byte(_bReqBuffer, nRECINVITEFRIEND);
		PKMAKER.make_String(_bReqBuffer, szSTATUSMSG);
		
        GameSocket.WritePacket(4018, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_OPTIONCHANGE()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nRECMSG = 0;
		nRECINVITEFRIEND = 0;
		szSTATUSMSG = string.Empty;
    }
}
//R
public class R_INFO_OPTIONCHANGE
{
    public stINFO_USEROPTION stMYOPTION;
	
    /// <summary>
    /// This reply holds only an option block, filled by stINFO_USEROPTION.set.
    /// </summary>
    public R_INFO_OPTIONCHANGE(ByteBuffer[] bBuffer)
    {
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
    }

    ~R_INFO_OPTIONCHANGE()
    {
    }

	public void clear()
	{
		stMYOPTION.clear();
	}
}

//S
public class S_INFO_PHOTOINFOREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	
    public S_INFO_PHOTOINFOREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }

    /// <summary>
    /// Only szID, szSID and nLANG are sent as packet 4020. Like the news and event requests, this
    /// one has no szGAMECODE field.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		
        GameSocket.WritePacket(4020, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_PHOTOINFOREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }
}
//R
public class R_INFO_PHOTOINFOREQ
{
	public stINFO_PHOTOINFO stMYPHOTO;
	
    /// <summary>
    /// A single photo block, of the same type that ends R_INFO_MYPAGEREQ.
    /// </summary>
    public R_INFO_PHOTOINFOREQ(ByteBuffer[] bBuffer)
    {
		stMYPHOTO = new stINFO_PHOTOINFO();
		stMYPHOTO.set(bBuffer);
    }

    ~R_INFO_PHOTOINFOREQ()
    {
    }

	public void clear()
	{
		stMYPHOTO.clear();
	}
}

//S
public class S_INFO_INTERWORK
{
	public string szID;
	public string szSID;
	public int nLANG;
	public int nPROVIDECODE;
	public string szPROVIDEID;
	public string szPROVIDEPWD;
	public string szGAMECODE;
	
    public S_INFO_INTERWORK()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nPROVIDECODE = 0;
		szPROVIDEID = string.Empty;
		szPROVIDEPWD = string.Empty;
		szGAMECODE = string.Empty;
    }

    /// <summary>
    /// Sends seven fields as packet 4022: szID and szSID, then nLANG and nPROVIDECODE through
    /// make_Byte, then szPROVIDEID, szPROVIDEPWD and szGAMECODE as strings.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_Byte(_bReqBuffer, nPROVIDECODE);
		PKMAKER.make_String(_bReqBuffer, szPROVIDEID);
		PKMAKER.make_String(_bReqBuffer, szPROVIDEPWD);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4022, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_INTERWORK()
    {
		
    }
	/// <summary>
	/// Resets szPROVIDEPWD to empty along with the other fields, so a cleared instance no longer
	/// holds the value it last sent.
	/// </summary>
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nPROVIDECODE = 0;
		szPROVIDEID = string.Empty;
		szPROVIDEPWD = string.Empty;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_INTERWORK
{
	public string szSUCCESSMSG;
    public stINFO_MINIPROFILE stMYPROFILE;
    public stINFO_USEROPTION stMYOPTION;
	
    /// <summary>
    /// Reads the message string before the profile and option blocks. The profile here is a
    /// stINFO_MINIPROFILE stored as stMYPROFILE.
    /// </summary>
    public R_INFO_INTERWORK(ByteBuffer[] bBuffer)
    {
		szSUCCESSMSG = PKMAKER.get_String(bBuffer);
		
		stMYPROFILE = new stINFO_MINIPROFILE();
		stMYPROFILE.set(bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
    }

    ~R_INFO_INTERWORK()
    {
    }
	
	public void clear()
	{
		szSUCCESSMSG = string.Empty;
		stMYPROFILE.clear();
		stMYOPTION.clear();
	}
}
//S
public class S_INFO_SYNCADDRESSREADY
{
	public string szID;
	public string szSID;
	public int nLANG;
	public int nTRANSMITCNT;
	public string szGAMECODE;
	
    public S_INFO_SYNCADDRESSREADY()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nTRANSMITCNT = 0;
		szGAMECODE = string.Empty;
    }

    /// <summary>
    /// nTRANSMITCNT goes through make_Byte right after nLANG, and szGAMECODE comes last. The packet
    /// number is 4024.
    /// </summary>
    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_Byte(_bReqBuffer, nTRANSMITCNT);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4024, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_SYNCADDRESSREADY()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nTRANSMITCNT = 0;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_SYNCADDRESSREADY
{
	public int nTRANSMITCNT;
	
    /// <summary>
    /// The reply carries only nTRANSMITCNT, read with get_Byte.
    /// </summary>
    public R_INFO_SYNCADDRESSREADY(ByteBuffer[] bBuffer)
    {
		nTRANSMITCNT = PKMAKER.get_Byte(bBuffer);
    }

    ~R_INFO_SYNCADDRESSREADY()
    {
    }

	public void clear()
	{
		nTRANSMITCNT = 0;
	}
}

//S
public class S_INFO_SYNCADDRESSDATA
{
	public string szID;
	public string szSID;
	public int nLANG;
	public int nTRANSMITNUM;
	public string szDATA;
	public string szGAMECODE;
	
    public S_INFO_SYNCADDRESSDATA()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nTRANSMITNUM = 0;
		// Unlike the other strings, szDATA starts as null, so it must be assigned before send()
		// runs. Encoding.UTF8.GetBytes throws ArgumentNullException for a null string.
		szDATA = null;
		szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_Byte(_bReqBuffer, nTRANSMITNUM);
		// szDATA is converted to its UTF-8 bytes and written with make_ByteArray, not make_String.
		// For example, "ab" becomes the two bytes 0x61 0x62 before PKMAKER receives them.
		PKMAKER.make_ByteArray(_bReqBuffer, System.Text.Encoding.UTF8.GetBytes(szDATA));
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        GameSocket.WritePacket(4026, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_SYNCADDRESSDATA()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		nTRANSMITNUM = 0;
		// clear() sets szDATA back to null, so the assign-before-send rule applies again after
		// every clear.
		szDATA = null;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_SYNCADDRESSOK
{
	public string szSUCCESSMSG;
	public int nTRANSMITCNT;
    public stINFO_USEROPTION stMYOPTION;
	
    /// <summary>
    /// Reads the message string, then nTRANSMITCNT with get_Byte, then the option block.
    /// </summary>
    public R_INFO_SYNCADDRESSOK(ByteBuffer[] bBuffer)
    {
		szSUCCESSMSG = PKMAKER.get_String(bBuffer);
		nTRANSMITCNT = PKMAKER.get_Byte(bBuffer);
		
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set(bBuffer);
    }

    ~R_INFO_SYNCADDRESSOK()
    {
    }
	
	public void clear()
	{
		szSUCCESSMSG = string.Empty;
		nTRANSMITCNT = 0;
		stMYOPTION.clear();
	}
}

//S
public class S_INFO_NEWSREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	
    public S_INFO_NEWSREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		
        // Packet 4028 carries only szID, szSID and nLANG, the same layout as the event and photo
        // requests.
        GameSocket.WritePacket(4028, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_NEWSREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }
}
//R
public class R_INFO_NEWSREQ
{
	public System.Collections.Generic.List<stINFO_NEWS> lNEWS;
	
    /// <summary>
    /// Builds lNEWS from a get_Long count followed by that many stINFO_NEWS entries. The event
    /// reply uses the same entry type and the same layout.
    /// </summary>
    public R_INFO_NEWSREQ(ByteBuffer[] bBuffer)
    {
		//newslist
		int nNewslistCnt = 0;
		
		lNEWS = new System.Collections.Generic.List<stINFO_NEWS>();
		nNewslistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nNewslistCnt;i++)
		{
			stINFO_NEWS pNewslist = new stINFO_NEWS();
			pNewslist.set(bBuffer);
				
			lNEWS.Add(pNewslist);
		}
    }

    ~R_INFO_NEWSREQ()
    {
    }
	
	/// <summary>
	/// Leaves lNEWS as an empty list rather than null, so callers can still read its Count after
	/// clear().
	/// </summary>
	public void clear()
	{
		for(int i=0;i<lNEWS.Count;i++)
		{
			stINFO_NEWS pItem = lNEWS[i];
			pItem.clear();
		}
		lNEWS.Clear();
	}
}

//S
public class S_INFO_EVENTREQ
{
	public string szID;
	public string szSID;
	public int nLANG;
	
    public S_INFO_EVENTREQ()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		
        // Uses the same three-field layout as the news request and differs only in its packet
        // number, 4030.
        GameSocket.WritePacket(4030, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_EVENTREQ()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
    }
}
//R
public class R_INFO_EVENTREQ
{
	/// <summary>
	/// Holds the same stINFO_NEWS element type as R_INFO_NEWSREQ.lNEWS, parsed the same way.
	/// </summary>
	public System.Collections.Generic.List<stINFO_NEWS> lNEW;
	
    public R_INFO_EVENTREQ(ByteBuffer[] bBuffer)
    {
		//newslist
		int nNewslistCnt = 0;
		
		lNEW = new System.Collections.Generic.List<stINFO_NEWS>();
		nNewslistCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nNewslistCnt;i++)
		{
			stINFO_NEWS pNewslist = new stINFO_NEWS();
			pNewslist.set(bBuffer);
				
			lNEW.Add(pNewslist);
		}
    }

    ~R_INFO_EVENTREQ()
    {
    }
	
	public void clear()
	{
		for(int i=0;i<lNEW.Count;i++)
		{
			stINFO_NEWS pItem = lNEW[i];
			pItem.clear();
		}
		lNEW.Clear();
	}
}

//S
public class S_INFO_SHOPINFO
{
	public string szID;
	public string szSID;
	public int nLANG;
	public string szGAMECODE;
	
    public S_INFO_SHOPINFO()
    {
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }

    public void send()
    {
        ByteBuffer _bReqBuffer = new ByteBuffer();

		PKMAKER.make_String(_bReqBuffer, szID);
		PKMAKER.make_String(_bReqBuffer, szSID);
		PKMAKER.make_Byte(_bReqBuffer, nLANG);
		PKMAKER.make_String(_bReqBuffer, szGAMECODE);
		
        // Uses the same four fields as the main info request and is sent as packet 4032.
        GameSocket.WritePacket(4032, _bReqBuffer.array(), _bReqBuffer._nAddPos);
    }
	
    ~S_INFO_SHOPINFO()
    {
		
    }
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
    }
}
//R
public class R_INFO_SHOPINFO
{
	public int nGAMEMONEY_H;
	public int nGAMEMONEY_L;
	public int nCOIN_H;
	public int nCOIN_L;
	
	/// <summary>
	/// The constructor creates each of these three lists anew, and clear() empties them without
	/// replacing them.
	/// </summary>
	public System.Collections.Generic.List<stINFO_GAMEITEM> lGAMEITEM;
	public System.Collections.Generic.List<stINFO_SMSONCASH> lSMSONCASH;
	public System.Collections.Generic.List<stINFO_TRANSACTION> lTRANSACTION;

    /// <summary>
    /// Reads the fixed part first: four get_Long values stored as nGAMEMONEY_H, nGAMEMONEY_L,
    /// nCOIN_H and nCOIN_L, each kept separately as read. Three counted lists follow in a fixed
    /// order (items, SMS entries, transactions), each a get_Long count and then that many set
    /// calls.
    /// </summary>
    public R_INFO_SHOPINFO(ByteBuffer[] bBuffer)
    {
		nGAMEMONEY_H = PKMAKER.get_Long(bBuffer);
		nGAMEMONEY_L = PKMAKER.get_Long(bBuffer);
		nCOIN_H = PKMAKER.get_Long(bBuffer);
		nCOIN_L = PKMAKER.get_Long(bBuffer);
		
		//gameitem
		int nItemCnt = 0;
		
		lGAMEITEM = new System.Collections.Generic.List<stINFO_GAMEITEM>();
		nItemCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nItemCnt;i++)
		{
			stINFO_GAMEITEM pGameItem = new stINFO_GAMEITEM();
			pGameItem.set(bBuffer);
				
			lGAMEITEM.Add(pGameItem);
		}
		
		//smsoncash
		int nSMSCnt = 0;
		
		lSMSONCASH = new System.Collections.Generic.List<stINFO_SMSONCASH>();
		// This count is reached only after every game item entry has been read. For counts 2, 0
		// and 1, the reply creates two items, no SMS entries and one transaction, reading three
		// counts in total.
		nSMSCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nSMSCnt;i++)
		{
			stINFO_SMSONCASH pSMSInCash = new stINFO_SMSONCASH();
			pSMSInCash.set(bBuffer);
				
			lSMSONCASH.Add(pSMSInCash);
		}
		
		//transaction
		int nTransactionCnt = 0;
		
		lTRANSACTION = new System.Collections.Generic.List<stINFO_TRANSACTION>();
		nTransactionCnt = PKMAKER.get_Long(bBuffer);
		for(int i=0;i<nTransactionCnt;i++)
		{
			stINFO_TRANSACTION pTransaction = new stINFO_TRANSACTION();
			pTransaction.set(bBuffer);
				
			lTRANSACTION.Add(pTransaction);
		}
    }

    ~R_INFO_SHOPINFO()
    {
    }
	
	/// <summary>
	/// Zeroes the four numbers, then clears every element of each list before emptying that list.
	/// </summary>
	public void clear()
	{
		nGAMEMONEY_H = 0;
		nGAMEMONEY_L = 0;
		nCOIN_H = 0;
		nCOIN_L = 0;
		
		for(int i=0;i<lGAMEITEM.Count;i++)
		{
			stINFO_GAMEITEM pItem = lGAMEITEM[i];
			pItem.clear();
		}
		lGAMEITEM.Clear();
		
		for(int i=0;i<lSMSONCASH.Count;i++)
		{
			stINFO_SMSONCASH pItem = lSMSONCASH[i];
			pItem.clear();
		}
		lSMSONCASH.Clear();
		
		for(int i=0;i<lTRANSACTION.Count;i++)
		{
			stINFO_TRANSACTION pItem = lTRANSACTION[i];
			pItem.clear();
		}
		lTRANSACTION.Clear();
	}
}
