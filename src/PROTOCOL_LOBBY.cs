/*
 * Defines the lobby's network messages in matched send and receive classes. Each S_ class holds
 * outgoing values, and its send() writes them in a fixed order into a new ByteBuffer through
 * PKMAKER.make_* calls, then passes the bytes to GameSocket.WritePacket under an IN_PLAY_PACKET
 * ID. Each R_ class decodes one incoming message entirely in its constructor, with PKMAKER.get_*
 * calls or nested records' set() methods that all read from the same ByteBuffer[]. Each read picks
 * up where the previous one stopped, so the order of calls in every constructor is the message
 * layout and must match the sender's order. Every class also has a clear() that resets its fields
 * or clears its nested records, and its finalizer calls that clear().
 */
using System.Collections.Generic;

// 로비 유저 리스트
public class R_LOBBYUSERLIST
{
	/// <summary>
	/// Filled once by the constructor, in the order the users arrive, and emptied by clear().
	/// </summary>
	public List<stLOBBYUSERINFO> lUSERS;

	/// <summary>
	/// Reads a Long count and then that many user records, each set() call taking its own fields
	/// from the same buffer before the next record begins. For example, a count of 3 gives three
	/// set() calls and three entries. A count of 0 or less skips the loop and leaves an empty,
	/// non-null list.
	/// </summary>
	public R_LOBBYUSERLIST(ByteBuffer[] bBuffer)
	{
		int nSIZE = 0;

		// Created before anything is read, so clear() has a list to walk even if a later read
		// fails.
		lUSERS = new List<stLOBBYUSERINFO>();
		nSIZE = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nSIZE; i++)
		{
			stLOBBYUSERINFO stINFO = new stLOBBYUSERINFO();
			// Each entry is a new object. If set() reads more or fewer fields than its record
			// holds, every later entry is decoded from the wrong position.
			stINFO.set(bBuffer);
			lUSERS.Add(stINFO);
		}
	}

	/// <summary>
	/// The finalizer only calls clear(), so anything added to clear() also runs when the object is
	/// collected.
	/// </summary>
	~R_LOBBYUSERLIST()
	{
		clear();
	}

	/// <summary>
	/// Clears each entry's contents before emptying the list, so code elsewhere that still holds
	/// one of these entries sees it cleared too.
	/// </summary>
	public void clear()
	{
		for (int i = 0; i < lUSERS.Count; i++)
		{
			stLOBBYUSERINFO stINFO = lUSERS[i];
			stINFO.clear();
		}
		lUSERS.Clear();
	}
};

// 로비 룸 리스트
public class R_LOBBYROOMLIST
{
	public List<stGAMEROOMINFO> lROOMS;

	/// <summary>
	/// Follows the user-list pattern: a Long count, then that many stGAMEROOMINFO records read in
	/// place. A count of 0 or less gives an empty list.
	/// </summary>
	public R_LOBBYROOMLIST(ByteBuffer[] bBuffer)
	{
		int nSIZE = 0;

		lROOMS = new List<stGAMEROOMINFO>();
		nSIZE = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nSIZE; i++)
		{
			stGAMEROOMINFO stINFO = new stGAMEROOMINFO();
			stINFO.set(bBuffer);
			lROOMS.Add(stINFO);
		}
	}

	~R_LOBBYROOMLIST()
	{
		clear();
	}

	/// <summary>
	/// Clears each room record before emptying the list.
	/// </summary>
	public void clear()
	{
		for (int i = 0; i < lROOMS.Count; i++)
		{
			stGAMEROOMINFO stINFO = lROOMS[i];
			stINFO.clear();
		}
		lROOMS.Clear();
	}
};

// 유저 입장
public class R_ONEUSERINSERT
{
	public stLOBBYUSERINFO stUSER;

	/// <summary>
	/// Carries one full user record, read by the same set() as each entry of R_LOBBYUSERLIST.
	/// </summary>
	public R_ONEUSERINSERT(ByteBuffer[] bBuffer)
	{
		stUSER = new stLOBBYUSERINFO();
		stUSER.set(bBuffer);
	}

	~R_ONEUSERINSERT()
	{
		clear();
	}

	public void clear()
	{
		stUSER.clear();
	}
};

// 유저 퇴장
public class R_ONEUSERDELETE
{
	public string szUID = "";

	/// <summary>
	/// The departure message carries only the user's ID string, not a full record.
	/// </summary>
	public R_ONEUSERDELETE(ByteBuffer[] bBuffer)
	{
		szUID = PKMAKER.get_String(bBuffer);

	}

	~R_ONEUSERDELETE()
	{
		clear();
	}

	public void clear()
	{
		szUID = "";
	}
};

// 채팅 메세지
public class S_CHATMESSAGE
{
	public string szCMSG = "";
	public int nMSGCOLOR = 0;

	public S_CHATMESSAGE()
	{
	}

	/// <summary>
	/// Writes the message string and then the colour as one byte. R_CHATMESSAGE reads these same
	/// two fields, but after a leading sender ID.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szCMSG);
		PKMAKER.make_Byte(bBuffer, nMSGCOLOR);

		// Nothing reaches the socket until send() runs. Each call builds a new buffer, so the same
		// instance can be sent more than once.
		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.CHATMESSAGE, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_CHATMESSAGE()
	{
		clear();
	}

	public void clear()
	{
		szCMSG = "";
		nMSGCOLOR = 0;
	}
}

public class R_CHATMESSAGE
{
	public string szUID = "";
	public string szCMSG = "";
	public int nMSGCOLOR = 0;

	/// <summary>
	/// Reads the sender ID, then the message, then the colour; the colour is read as a byte into an
	/// int.
	/// </summary>
	public R_CHATMESSAGE(ByteBuffer[] bBuffer)
	{
		szUID = PKMAKER.get_String(bBuffer);
		szCMSG = PKMAKER.get_String(bBuffer);

		nMSGCOLOR = PKMAKER.get_Byte(bBuffer);
	}

	~R_CHATMESSAGE()
	{
		clear();
	}

	public void clear()
	{
		szUID = "";
		szCMSG = "";
		nMSGCOLOR = 0;
	}
}

// 로비 게임룸 생성
public class S_GAMEROOMCREATE
{
	public string szNAME = "";
	public string szPWD = "";
	/// <summary>
	/// nMAX through nRULE5 and the last two fields go out as bytes, while the four money fields go
	/// out as Longs.
	/// </summary>
	public int nMAX = 0;
	public int nOPEN = 0;
	public int nRULE1 = 0;
	public int nRULE2 = 0;
	public int nRULE3 = 0;
	public int nRULE4 = 0;
	public int nRULE5 = 0;
	public int nMINHMONEY = 0;
	public int nMINLMONEY = 0;
	public int nHIPANMONEY = 0;
	public int nLOPANMONEY = 0;
	public int nVIEWPEOPLE = 0;
	public int nIPBLOCK = 0;

	public S_GAMEROOMCREATE()
	{
	}

	/// <summary>
	/// Writes fields in the order they are declared: two strings, seven bytes, four Longs, two
	/// bytes. Reordering any line here changes the layout the receiving side parses.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szNAME);
		PKMAKER.make_String(bBuffer, szPWD);
		PKMAKER.make_Byte(bBuffer, nMAX);
		PKMAKER.make_Byte(bBuffer, nOPEN);
		PKMAKER.make_Byte(bBuffer, nRULE1);
		PKMAKER.make_Byte(bBuffer, nRULE2);
		PKMAKER.make_Byte(bBuffer, nRULE3);
		PKMAKER.make_Byte(bBuffer, nRULE4);
		PKMAKER.make_Byte(bBuffer, nRULE5);
		PKMAKER.make_Long(bBuffer, nMINHMONEY);
		PKMAKER.make_Long(bBuffer, nMINLMONEY);
		PKMAKER.make_Long(bBuffer, nHIPANMONEY);
		PKMAKER.make_Long(bBuffer, nLOPANMONEY);
		PKMAKER.make_Byte(bBuffer, nVIEWPEOPLE);
		PKMAKER.make_Byte(bBuffer, nIPBLOCK);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.GAMEROOMCREATE, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_GAMEROOMCREATE()
	{
		clear();
	}

	public void clear()
	{
		szNAME = "";
		szPWD = "";
		nMAX = 0;
		nOPEN = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nMINHMONEY = 0;
		nMINLMONEY = 0;
		nHIPANMONEY = 0;
		nLOPANMONEY = 0;
		nVIEWPEOPLE = 0;
		nIPBLOCK = 0;
	}
};

public class R_GAMEROOMCREATE
{
	public stGAMEROOMINFO stROOM = null;

	/// <summary>
	/// The reply is one room record read by stGAMEROOMINFO.set(), the same layout as a room-list
	/// entry.
	/// </summary>
	public R_GAMEROOMCREATE(ByteBuffer[] bBuffer)
	{
		stROOM = new stGAMEROOMINFO();
		stROOM.set(bBuffer);
	}

	~R_GAMEROOMCREATE()
	{
		clear();
	}

	/// <summary>
	/// stROOM is assigned in the constructor, so it is non-null here unless a caller has replaced
	/// the public field.
	/// </summary>
	public void clear()
	{
		stROOM.clear();
	}
}

public class R_GAMEROOMCREATEERROR
{
	public string szERRMSG = "";

	public R_GAMEROOMCREATEERROR(ByteBuffer[] bBuffer)
	{
		// The error message is a single string field.
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_GAMEROOMCREATEERROR()
	{
		clear();
	}

	public void clear()
	{
		szERRMSG = "";
	}
};

public class R_GAMEROOMONEINSERT
{
	public stGAMEROOMINFO stROOM = null;

	/// <summary>
	/// Uses the same single-record layout as R_GAMEROOMCREATE and each room-list entry.
	/// </summary>
	public R_GAMEROOMONEINSERT(ByteBuffer[] bBuffer)
	{
		stROOM = new stGAMEROOMINFO();
		stROOM.set(bBuffer);
	}

	~R_GAMEROOMONEINSERT()
	{
		clear();
	}

	public void clear()
	{
		stROOM.clear();
	}
};

public class R_GAMEROOMONEDELETE
{
	public int nNO = 0;

	public R_GAMEROOMONEDELETE(ByteBuffer[] bBuffer)
	{
		// Identifies the room only by its Long number, nNO.
		nNO = PKMAKER.get_Long(bBuffer);
	}

	~R_GAMEROOMONEDELETE()
	{
		clear();
	}

	public void clear()
	{
		nNO = 0;
	}
};

// 불량회원 신고
public class S_BADIDSINGO
{
	public string szID = "";
	public string szBADID = "";
	public int nSINGOGUBUN = 0;
	public int nSINGOTYPE = 0;
	/// <summary>
	/// Unlike the other text fields, these two are raw byte arrays written with make_ByteArray.
	/// They start as null and clear() sets them back to null, so a reused instance needs both
	/// assigned again before send().
	/// </summary>
	public byte[] szCHATMSG = null;
	public byte[] szREASON = null;

	public S_BADIDSINGO()
	{
	}

	/// <summary>
	/// Layout: two strings, two bytes, then the two byte arrays.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szBADID);
		PKMAKER.make_Byte(bBuffer, nSINGOGUBUN);
		PKMAKER.make_Byte(bBuffer, nSINGOTYPE);
		PKMAKER.make_ByteArray(bBuffer, szCHATMSG);
		PKMAKER.make_ByteArray(bBuffer, szREASON);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.BADIDSINGO, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_BADIDSINGO()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		szBADID = "";
		nSINGOGUBUN = 0;
		nSINGOTYPE = 0;
		szCHATMSG = null;
		szREASON = null;
	}
};

public class R_LOBBYUSERINFOMOD
{
	public stLOBBYUSERINFO stUSER = null;

	public R_LOBBYUSERINFOMOD(ByteBuffer[] bBuffer)
	{
		// Reads one user record, the same layout as R_ONEUSERINSERT and each user-list entry.
		stUSER = new stLOBBYUSERINFO();
		stUSER.set(bBuffer);
	}

	~R_LOBBYUSERINFOMOD()
	{
		clear();
	}

	public void clear()
	{
		stUSER.clear();
	}
};

public class R_GAMEROOMINVITE
{
	public string szID = "";
	public int nSEX = 0;
	public stLEVEL stLV = null;
	public stPHOTO_INFO stPHOTO = null;
	public int nGAME = 0;
	public int nWIN = 0;
	public int nLOSE = 0;
	public int nHPOINT = 0;
	public int nLPOINT = 0;
	public int nROOMNO = 0;
	public string szPWD = "";
	public int nISVIRTUALROOM = 0;
	public int nRULE1 = 0;
	public int nRULE2 = 0;
	public int nRULE3 = 0;
	public int nRULE4 = 0;
	public int nRULE5 = 0;
	public int nPANMONEY_H = 0;
	public int nPANMONEY_L = 0;
	public int nMIN_LIMIT_HI = 0;
	public int nMIN_LIMIT_LO = 0;
	public int nMAX_LIMIT_HI = 0;
	public int nMAX_LIMIT_LO = 0;
	public int nVIPTYPE = 0;

	/// <summary>
	/// The nested stLEVEL and stPHOTO_INFO records are read in place right after nSEX. Their set()
	/// calls take their own fields from the same buffer, so moving them would shift every later
	/// field. The remaining Long, string and byte reads follow the order the fields are declared.
	/// </summary>
	public R_GAMEROOMINVITE(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		stLV = new stLEVEL();
		stLV.set(bBuffer);
		stPHOTO = new stPHOTO_INFO();
		stPHOTO.set(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nHPOINT = PKMAKER.get_Long(bBuffer);
		nLPOINT = PKMAKER.get_Long(bBuffer);
		nROOMNO = PKMAKER.get_Long(bBuffer);
		// The password string sits between the room number and the byte flags.
		szPWD = PKMAKER.get_String(bBuffer);
		nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
		nRULE1 = PKMAKER.get_Byte(bBuffer);
		nRULE2 = PKMAKER.get_Byte(bBuffer);
		nRULE3 = PKMAKER.get_Byte(bBuffer);
		nRULE4 = PKMAKER.get_Byte(bBuffer);
		nRULE5 = PKMAKER.get_Byte(bBuffer);
		nPANMONEY_H = PKMAKER.get_Long(bBuffer);
		nPANMONEY_L = PKMAKER.get_Long(bBuffer);
		nMIN_LIMIT_HI = PKMAKER.get_Long(bBuffer);
		nMIN_LIMIT_LO = PKMAKER.get_Long(bBuffer);
		nMAX_LIMIT_HI = PKMAKER.get_Long(bBuffer);
		nMAX_LIMIT_LO = PKMAKER.get_Long(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_GAMEROOMINVITE()
	{
		clear();
	}

	/// <summary>
	/// Empties the nested records in place instead of dropping them. Both are set in the
	/// constructor, so they are non-null unless replaced through the public fields.
	/// </summary>
	public void clear()
	{
		szID = "";
		nSEX = 0;
		stLV.clear();
		stPHOTO.clear();
		nGAME = 0;
		nWIN = 0;
		nLOSE = 0;
		nHPOINT = 0;
		nLPOINT = 0;
		nROOMNO = 0;
		szPWD = "";
		nISVIRTUALROOM = 0;
		nRULE1 = 0;
		nRULE2 = 0;
		nRULE3 = 0;
		nRULE4 = 0;
		nRULE5 = 0;
		nPANMONEY_H = 0;
		nPANMONEY_L = 0;
		nMIN_LIMIT_HI = 0;
		nMIN_LIMIT_LO = 0;
		nMAX_LIMIT_HI = 0;
		nMAX_LIMIT_LO = 0;
		nVIPTYPE = 0;
	}
}

public class R_LOBBYROOMMOD
{
	public stGAMEROOMINFO stROOM = null;

	public R_LOBBYROOMMOD(ByteBuffer[] bBuffer)
	{
		// One room record, in the same layout as room-list entries.
		stROOM = new stGAMEROOMINFO();
		stROOM.set(bBuffer);
	}

	~R_LOBBYROOMMOD()
	{
		clear();
	}

	public void clear()
	{
		stROOM.clear();
	}
};

public class S_LOBBYUSERINFOREQUEST
{
	public string szID = "";

	public S_LOBBYUSERINFOREQUEST()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// Only the target ID string is sent.
		PKMAKER.make_String(bBuffer, szID);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYUSERINFOREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYUSERINFOREQUEST()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
	}
};

public class R_LOBBYUSERINFOREQUEST
{
	public string szID = "";
	public string szNAME = "";
	public string szAGE = "";
	public int nSEX = 0;
	public stLEVEL stLV = null;
	public stPHOTO_INFO stPHOTO = null;
	public int nHMONEY = 0;
	public int nLMONEY = 0;
	public int nGAME = 0;
	public int nWIN = 0;
	public int nLOSE = 0;
	public int nDISCOUNT = 0;
	public int nVIPTYPE = 0;
	public int nISFRIEND = 0;
	public int nLIKECNT = 0;
	public string szSTATUSMSG = "";
	public int nGAMETYPE = 0;

	/// <summary>
	/// Reads three strings, a sex byte, the nested level and photo records, and then Longs and
	/// bytes in declaration order. szAGE is read as a string, not a number.
	/// </summary>
	public R_LOBBYUSERINFOREQUEST(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		szNAME = PKMAKER.get_String(bBuffer);
		szAGE = PKMAKER.get_String(bBuffer);
		nSEX = PKMAKER.get_Byte(bBuffer);
		stLV = new stLEVEL();
		stLV.set(bBuffer);
		stPHOTO = new stPHOTO_INFO();
		stPHOTO.set(bBuffer);
		nHMONEY = PKMAKER.get_Long(bBuffer);
		nLMONEY = PKMAKER.get_Long(bBuffer);
		nGAME = PKMAKER.get_Long(bBuffer);
		nWIN = PKMAKER.get_Long(bBuffer);
		nLOSE = PKMAKER.get_Long(bBuffer);
		nDISCOUNT = PKMAKER.get_Long(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
		nISFRIEND = PKMAKER.get_Byte(bBuffer);
		nLIKECNT = PKMAKER.get_Long(bBuffer);
		szSTATUSMSG = PKMAKER.get_String(bBuffer);
		nGAMETYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYUSERINFOREQUEST()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		szNAME = "";
		szAGE = "";
		nSEX = 0;
		// Clears the nested records in place, as R_GAMEROOMINVITE.clear() does.
		stLV.clear();
		stPHOTO.clear();
		nHMONEY = 0;
		nLMONEY = 0;
		nGAME = 0;
		nWIN = 0;
		nLOSE = 0;
		nDISCOUNT = 0;
		nVIPTYPE = 0;
		nISFRIEND = 0;
		nLIKECNT = 0;
		szSTATUSMSG = "";
		nGAMETYPE = 0;
	}
};

public class R_LOBBYUSERINFOREQUESTERROR
{
	public string szERRMSG = "";

	public R_LOBBYUSERINFOREQUESTERROR(ByteBuffer[] bBuffer)
	{
		// The error message is a single string field.
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_LOBBYUSERINFOREQUESTERROR()
	{
		clear();
	}

	public void clear()
	{
		szERRMSG = "";
	}
};

public class S_INVITESETUP
{
	public int nINVITE = 0;
	public int nALLMESSAGE = 0;
	public int nGAMEMESSAGE = 0;
	public int nVOICENUM = 0;
	public int nAVTIDX = 0;

	public S_INVITESETUP()
	{
	}

	/// <summary>
	/// Writes all five settings as one byte each, in the order they are declared.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nINVITE);
		PKMAKER.make_Byte(bBuffer, nALLMESSAGE);
		PKMAKER.make_Byte(bBuffer, nGAMEMESSAGE);
		PKMAKER.make_Byte(bBuffer, nVOICENUM);
		PKMAKER.make_Byte(bBuffer, nAVTIDX);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.INVITESETUP, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INVITESETUP()
	{
		clear();
	}

	public void clear()
	{
		nINVITE = 0;
		nALLMESSAGE = 0;
		nGAMEMESSAGE = 0;
		nVOICENUM = 0;
		nAVTIDX = 0;
	}
};

public class R_INVITESETUP
{
	public string szID = "";
	public int nINVITE = 0;
	public int nAVTIDX = 0;

	public R_INVITESETUP(ByteBuffer[] bBuffer)
	{
		// Reads an ID and two bytes that share their names with two of the five fields
		// S_INVITESETUP writes.
		szID = PKMAKER.get_String(bBuffer);
		nINVITE = PKMAKER.get_Byte(bBuffer);
		nAVTIDX = PKMAKER.get_Byte(bBuffer);
	}

	~R_INVITESETUP()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nINVITE = 0;
		nAVTIDX = 0;
	}
};

public class S_JACKPOT_OPEN
{
	public int nCHNO = 0;
	public int nROOMNO = 0;
	public string szID = "";
	public string szJOKBO = "";

	public S_JACKPOT_OPEN()
	{
	}

	/// <summary>
	/// Widths differ here: the channel number goes as a byte, the room number as a Long, and then
	/// two strings follow.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_Byte(bBuffer, nCHNO);
		PKMAKER.make_Long(bBuffer, nROOMNO);
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szJOKBO);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.JACKPOT_OPEN, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_JACKPOT_OPEN()
	{
		clear();
	}

	public void clear()
	{
		nCHNO = 0;
		nROOMNO = 0;
		szID = "";
		szJOKBO = "";
	}
};

public class R_JACKPOTREFRESH
{
	public int nROOMNO = 0;
	public string szJACKPOTMSG = "";
	public int nHMONEY = 0;
	public int nLMONEY = 0;
	public string szID = "";
	public int nGETHMONEY = 0;
	public int nGETLMONEY = 0;

	public R_JACKPOTREFRESH(ByteBuffer[] bBuffer)
	{
		// Layout: a Long, a string, two Longs, a string, two Longs.
		nROOMNO = PKMAKER.get_Long(bBuffer);
		szJACKPOTMSG = PKMAKER.get_String(bBuffer);
		nHMONEY = PKMAKER.get_Long(bBuffer);
		nLMONEY = PKMAKER.get_Long(bBuffer);
		szID = PKMAKER.get_String(bBuffer);
		nGETHMONEY = PKMAKER.get_Long(bBuffer);
		nGETLMONEY = PKMAKER.get_Long(bBuffer);
	}

	~R_JACKPOTREFRESH()
	{
		clear();
	}

	public void clear()
	{
		nROOMNO = 0;
		szJACKPOTMSG = "";
		nHMONEY = 0;
		nLMONEY = 0;
		szID = "";
		nGETHMONEY = 0;
		nGETLMONEY = 0;
	}
};

public class S_LOBBYJJOKJIMESSAGE
{
	public string szSENDID = "";
	public string szRECEIVEID = "";
	public string szJJOKJIMSG = "";

	public S_LOBBYJJOKJIMESSAGE()
	{
	}

	/// <summary>
	/// Three strings: sender ID, receiver ID, message.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szSENDID);
		PKMAKER.make_String(bBuffer, szRECEIVEID);
		PKMAKER.make_String(bBuffer, szJJOKJIMSG);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYJJOKJIMESSAGE, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYJJOKJIMESSAGE()
	{
		clear();
	}

	public void clear()
	{
		szSENDID = "";
		szRECEIVEID = "";
		szJJOKJIMSG = "";
	}
};

public class R_LOBBYJJOKJIMESSAGE
{
	public string szSENDID = "";
	public string szRECEIVEID = "";
	public string szPHOTO = "";
	public int nPHOTOVER = 0;
	public string szJJOKJIMSG = "";
	public int nVIPTYPE = 0;

	/// <summary>
	/// This incoming form adds szPHOTO and nPHOTOVER between the IDs and the message, plus a
	/// trailing nVIPTYPE byte. S_LOBBYJJOKJIMESSAGE sends none of these fields.
	/// </summary>
	public R_LOBBYJJOKJIMESSAGE(ByteBuffer[] bBuffer)
	{
		szSENDID = PKMAKER.get_String(bBuffer);
		szRECEIVEID = PKMAKER.get_String(bBuffer);
		szPHOTO = PKMAKER.get_String(bBuffer);
		nPHOTOVER = PKMAKER.get_Long(bBuffer);
		szJJOKJIMSG = PKMAKER.get_String(bBuffer);
		nVIPTYPE = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYJJOKJIMESSAGE()
	{
		clear();
	}

	public void clear()
	{
		szSENDID = "";
		szRECEIVEID = "";
		szPHOTO = "";
		nPHOTOVER = 0;
		szJJOKJIMSG = "";
		nVIPTYPE = 0;
	}
};

public class R_LOBBYJJOKJIMESSAGEERROR
{
	public string szID = "";
	public int nINDEX = 0;

	public R_LOBBYJJOKJIMESSAGEERROR(ByteBuffer[] bBuffer)
	{
		// An ID followed by a one-byte index.
		szID = PKMAKER.get_String(bBuffer);
		nINDEX = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYJJOKJIMESSAGEERROR()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nINDEX = 0;
	}
};

public class S_LOBBYONECHATMSG
{
	public string szRECEIVEID = "";
	public string szCMSG = "";

	public S_LOBBYONECHATMSG()
	{
	}

	/// <summary>
	/// Sends only the receiver and the message; no sender ID and no colour byte are written.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szRECEIVEID);
		PKMAKER.make_String(bBuffer, szCMSG);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYONECHATMSG, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYONECHATMSG()
	{
		clear();
	}

	public void clear()
	{
		szRECEIVEID = "";
		szCMSG = "";
	}
};

public class R_LOBBYONECHATMSG
{
	public string szSENDID = "";
	public string szCMSG = "";
	public int nMSGCOLOR = 0;

	/// <summary>
	/// Starts with the sender's ID and ends with a colour byte, so this layout differs from what
	/// S_LOBBYONECHATMSG writes.
	/// </summary>
	public R_LOBBYONECHATMSG(ByteBuffer[] bBuffer)
	{
		szSENDID = PKMAKER.get_String(bBuffer);
		szCMSG = PKMAKER.get_String(bBuffer);
		nMSGCOLOR = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYONECHATMSG()
	{
		clear();
	}

	public void clear()
	{
		szSENDID = "";
		szCMSG = "";
		nMSGCOLOR = 0;
	}
};

public class S_LOBBYEMOTICONSEND
{
	public string szID = "";
	public int nEINDEX = 0;

	public S_LOBBYEMOTICONSEND()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// Writes the ID string, then the emoticon index as one byte. R_LOBBYEMOTICONSEND reads the
		// same two fields in the same order.
		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_Byte(bBuffer, nEINDEX);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYEMOTICONSEND, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYEMOTICONSEND()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nEINDEX = 0;
	}
};

public class R_LOBBYEMOTICONSEND
{
	public string szID = "";
	public int nEINDEX = 0;

	public R_LOBBYEMOTICONSEND(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		nEINDEX = PKMAKER.get_Byte(bBuffer);
	}

	~R_LOBBYEMOTICONSEND()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nEINDEX = 0;
	}
};

public class S_LOBBYAVATARPOSITION
{
	public string szID = "";
	public int nPOSX = 0;
	public int nPOSY = 0;

	public S_LOBBYAVATARPOSITION()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		// Coordinates are written with make_Long rather than make_Byte, and R_LOBBYAVATARPOSITION
		// reads them back the same way.
		PKMAKER.make_Long(bBuffer, nPOSX);
		PKMAKER.make_Long(bBuffer, nPOSY);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYAVATARPOSITION, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYAVATARPOSITION()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nPOSX = 0;
		nPOSY = 0;
	}
};

public class R_LOBBYAVATARPOSITION
{
	public string szID = "";
	public int nPOSX = 0;
	public int nPOSY = 0;

	public R_LOBBYAVATARPOSITION(ByteBuffer[] bBuffer)
	{
		szID = PKMAKER.get_String(bBuffer);
		nPOSX = PKMAKER.get_Long(bBuffer);
		nPOSY = PKMAKER.get_Long(bBuffer);
	}

	~R_LOBBYAVATARPOSITION()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
		nPOSX = 0;
		nPOSY = 0;
	}
};


public class S_LOBBYCHANNELLISTINFO
{
	public int nCHLVL = 0;

	public S_LOBBYCHANNELLISTINFO()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// The channel level goes as a single byte.
		PKMAKER.make_Byte(bBuffer, nCHLVL);
		
		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.LOBBYCHANNELLISTINFO, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_LOBBYCHANNELLISTINFO()
	{
		clear();
	}

	public void clear()
	{
		nCHLVL = 0;
	}
}

public class R_LOBBYCHANNELLISTINFO
{
    /// <summary>
    /// Filled from the first counted block of the message.
    /// </summary>
    public List<stCHANNELNAMELIST> lCHNAMELIST;
	/// <summary>
	/// Filled from the second counted block, which follows the first directly.
	/// </summary>
	public List<stCHANNELLISTINFO> lCHANNELLIST;

	/// <summary>
	/// Reads two counted lists back to back. The second count is read only after every channel-name
	/// record has taken its fields, so a set() that reads the wrong number of fields in the first
	/// list also misreads the second count. For example, counts of 2 and 5 give two name records
	/// and then five channel records.
	/// </summary>
	public R_LOBBYCHANNELLISTINFO(ByteBuffer[] bBuffer)
	{
		int nSIZE = 0;

        lCHNAMELIST = new List<stCHANNELNAMELIST>();
        nSIZE = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nSIZE; i++)
		{
            stCHANNELNAMELIST stINFO = new stCHANNELNAMELIST();
			stINFO.set(bBuffer);

            lCHNAMELIST.Add(stINFO);
		}

		nSIZE = 0;

		lCHANNELLIST = new List<stCHANNELLISTINFO>();
		nSIZE = PKMAKER.get_Long(bBuffer);
		for (int i = 0; i < nSIZE; i++)
		{
			stCHANNELLISTINFO stINFO = new stCHANNELLISTINFO();
			stINFO.set(bBuffer);

			lCHANNELLIST.Add(stINFO);
		}
	}

	~R_LOBBYCHANNELLISTINFO()
	{
		clear();
	}

	public void clear()
	{
        // Clears both lists the same way, the name list first.
        for (int i = 0; i < lCHNAMELIST.Count; i++)
		{
            stCHANNELNAMELIST stINFO = lCHNAMELIST[i];
			stINFO.clear();
		}

        lCHNAMELIST.Clear();

		for (int i = 0; i < lCHANNELLIST.Count; i++)
		{
			stCHANNELLISTINFO stINFO = lCHANNELLIST[i];
			stINFO.clear();
		}

		lCHANNELLIST.Clear();
	}
};

public class S_CHECKINCHANNEL
{
	public int nCHNO = 0;

	public S_CHECKINCHANNEL()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// The channel number goes as a single byte.
		PKMAKER.make_Byte(bBuffer, nCHNO);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.CHECKINCHANNEL, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_CHECKINCHANNEL()
	{
		clear();
	}

	public void clear()
	{
		nCHNO = 0;
	}
};

public class R_CHECKINCHANNEL
{
	public int nISSUCCESS = 0;
	public string szIP = "";
	public int nPORT = 0;
	public int nCHNO = 0;

	/// <summary>
	/// Reads a success flag byte, an IP string, a Long port and a byte channel number, in that
	/// order. All four fields are read whatever the flag's value.
	/// </summary>
	public R_CHECKINCHANNEL(ByteBuffer[] bBuffer)
	{
		nISSUCCESS = PKMAKER.get_Byte(bBuffer);
		szIP = PKMAKER.get_String(bBuffer);
		nPORT = PKMAKER.get_Long(bBuffer);
		nCHNO = PKMAKER.get_Byte(bBuffer);
	}

	~R_CHECKINCHANNEL()
	{
		clear();
	}

	public void clear()
	{
		nISSUCCESS = 0;
		szIP = "";
		nPORT = 0;
		nCHNO = 0;
	}
};

public class S_SUPERHOSTISUSEDREQUEST
{
	public S_SUPERHOSTISUSEDREQUEST()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// No make_* call runs, so the packet carries only its ID and a new, empty buffer.
		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.SUPERHOSTISUSEDREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_SUPERHOSTISUSEDREQUEST()
	{
		clear();
	}

	/// <summary>
	/// Empty because the class has no fields.
	/// </summary>
	public void clear()
	{
	}
};

public class R_SUPERHOSTINFO
{
	public int nBCODEHOUR = 0;
	public int nBCODEMINUTE = 0;
	public int nNCODEHOUR = 0;
	public int nNCODEMINUTE = 0;

	/// <summary>
	/// Reads four Longs in declaration order: the two nBCODE values, then the two nNCODE values.
	/// </summary>
	public R_SUPERHOSTINFO(ByteBuffer[] bBuffer)
	{
		nBCODEHOUR = PKMAKER.get_Long(bBuffer);
		nBCODEMINUTE = PKMAKER.get_Long(bBuffer);
		nNCODEHOUR = PKMAKER.get_Long(bBuffer);
		nNCODEMINUTE = PKMAKER.get_Long(bBuffer);
	}

	~R_SUPERHOSTINFO()
	{
		clear();
	}

	public void clear()
	{
		nBCODEHOUR = 0;
		nBCODEMINUTE = 0;
		nNCODEHOUR = 0;
		nNCODEMINUTE = 0;
	}
};

public class R_SUPERHOSTUSEERROR
{
	public string szERRMSG = "";

	public R_SUPERHOSTUSEERROR(ByteBuffer[] bBuffer)
	{
		// The error message is a single string field.
		szERRMSG = PKMAKER.get_String(bBuffer);
	}

	~R_SUPERHOSTUSEERROR()
	{
		clear();
	}

	public void clear()
	{
		szERRMSG = "";
	}
};

public class S_GAMEATTACKREQUEST
{
	public string szID = "";

	public S_GAMEATTACKREQUEST()
	{
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		// Only the target ID string is sent.
		PKMAKER.make_String(bBuffer, szID);

		GameSocket.WritePacket(GameSocket.IN_PLAY_PACKET.GAMEATTACKREQUEST, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_GAMEATTACKREQUEST()
	{
		clear();
	}

	public void clear()
	{
		szID = "";
	}
};
