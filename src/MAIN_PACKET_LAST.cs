/*
 * Builds and parses the binary packets for a game server's info, friend, message, gift, purchase,
 * nickname and phone-auth requests. Each S_ class holds fields the caller fills in. Its send()
 * writes those fields through PKMAKER into a new ByteBuffer in a fixed order and hands the bytes
 * to GameSocket.WritePacket under that class's packet id. Each R_ class parses a reply in its
 * constructor by calling PKMAKER.get_ methods, or set() on nested st types, in the same fixed wire
 * order. clear() puts fields back to their constructor defaults so an instance can be reused.
 */
using UnityEngine;

//GAMEPACKET /////////////////////////////////////////////////////////////////////////////////////////////////////////////
public class S_INFO_REFRESHMINIUSERINFO
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szNICK; // [CHAR [21]];											//유저 닉네임
	public string szGAMECODE; // [CHAR [13]];

	/// <summary>
	/// Strings start as string.Empty rather than null, so send() can run on a fresh instance
	/// without every field being set first.
	/// </summary>
	public S_INFO_REFRESHMINIUSERINFO()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szNICK			=	string.Empty;
		szGAMECODE		=	string.Empty;
	}

	/// <summary>
	/// Writes szID, szSID, nLANG, szNICK and szGAMECODE in that order and sends them as packet
	/// 4034. Every S_ class in this file opens its payload with the same three fields, szID, szSID
	/// and nLANG.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		// nLANG is an int but goes out through make_Byte, matching its [BYTE] note, so keep it
		// within one byte's range (0–255).
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szNICK);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		// The byte count handed to WritePacket is _nAddPos, the position the make_ calls advanced
		// to, not the length of the array returned by array().
		GameSocket.WritePacket(4034, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_REFRESHMINIUSERINFO()
	{
	}

	/// <summary>
	/// Gives the same values as the constructor, so a cleared instance sends the same bytes as a
	/// new one.
	/// </summary>
	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szNICK			=	string.Empty;
		szGAMECODE		=	string.Empty;

	}
}

/// <summary>
/// Reply to packet 4034: a nested mini profile followed by three long counters.
/// </summary>
public class R_INFO_REFRESHMINIUSERINFO
{
	public stINFO_MINIPROFILE stUSERINFO; // [stINFO_MINIPROFILE];
	public int nMAXGAMECNT; // ;//[long];
	public int nCURGAMECNT; // ;//[long];
	public int nCHARGETIME; // ;//[long];

	/// <summary>
	/// stINFO_MINIPROFILE.set runs first and reads the profile's own fields from the buffer. The
	/// three get_Long reads depend on coming after it, because they take the values that follow the
	/// profile on the wire.
	/// </summary>
	public R_INFO_REFRESHMINIUSERINFO( ByteBuffer[] bBuffer )
	{
	    stUSERINFO						=	new stINFO_MINIPROFILE();

		this.stUSERINFO.set(bBuffer);
		nMAXGAMECNT					=	PKMAKER.get_Long(bBuffer);
		nCURGAMECNT					=	PKMAKER.get_Long(bBuffer);
		nCHARGETIME					=	PKMAKER.get_Long(bBuffer);

	}

	~R_INFO_REFRESHMINIUSERINFO()
	{
	}

	public void clear()
	{
	    // stUSERINFO is always created in the constructor, so clear() can reset it in place
	    // without a null check.
	    this.stUSERINFO.clear();
		nMAXGAMECNT					=	0;
		nCURGAMECNT					=	0;
		nCHARGETIME					=	0;
	}
}

public class S_INFO_IAPCONFIRM
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szPRODUCTID; // [CHAR [50]];									//제품 아이디(안드로이드는 public가격표에 적힌 이름, 아이폰은 IAP 가격표에 적힌이름)
	public string szPURCHASEID; // [CHAR [256]];									//PURCHASEID
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_IAPCONFIRM()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szPRODUCTID		=	string.Empty;
		szPURCHASEID	=	string.Empty;
		szGAMECODE		=	string.Empty;
	}

	/// <summary>
	/// Sends the product id and purchase id for a confirmation request as packet 4036. Both are
	/// plain make_String fields placed between nLANG and szGAMECODE.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szPRODUCTID);
		PKMAKER.make_String(bBuffer, szPURCHASEID);
		// Nothing in send() trims strings to the bracketed sizes, such as 256 for szPURCHASEID, so
		// callers keep each value within its declared length.
		PKMAKER.make_String(bBuffer, szGAMECODE);

		GameSocket.WritePacket(4036, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_IAPCONFIRM()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szPRODUCTID		=	string.Empty;
		szPURCHASEID	=	string.Empty;
		szGAMECODE		=	string.Empty;

	}
}

/// <summary>
/// Result of the purchase confirmation: a one-byte success flag, then a message string.
/// </summary>
public class R_INFO_IAPCONFIRM
{
	public int nISSUCCESS; // [BYTE];
	public string szMSG; // [CHAR [256]];										//결과메시지(에러시 에러코드 텍스트)

	public R_INFO_IAPCONFIRM( ByteBuffer[] bBuffer )
	{
		// The flag is read before the message because that is the reply's wire order; swapping the
		// two reads would misparse both values.
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szMSG						=	PKMAKER.get_String(bBuffer);

	}

	~R_INFO_IAPCONFIRM()
	{
	}

	public void clear()
	{
		nISSUCCESS					=	0;
		szMSG						=	string.Empty;
	}
}

public class S_INFO_VERSIONINFOREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szVERSION; // [CHAR [50]];										// 버전

	public S_INFO_VERSIONINFOREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szVERSION		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szVERSION);

		GameSocket.WritePacket(4038, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_VERSIONINFOREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szVERSION		=	string.Empty;
	}
}

public class R_INFO_VERSIONINFOREQ
{
	/// <summary>
	/// The reply carries only this one byte, so the constructor makes a single get_Byte call.
	/// </summary>
	public int nINDEX; // [BYTE];

	public R_INFO_VERSIONINFOREQ( ByteBuffer[] bBuffer )
	{
		nINDEX						=	PKMAKER.get_Byte(bBuffer);

	}

	~R_INFO_VERSIONINFOREQ()
	{
	}

	public void clear()
	{
		nINDEX					=	0;
	}
}

public class S_INFO_FRIENDLISTREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];

	public S_INFO_FRIENDLISTREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);

		GameSocket.WritePacket(4040, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_FRIENDLISTREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
	}
}

public class R_INFO_FRIENDLISTREQ
{
    /// <summary>
    /// Starts as null and is replaced in the constructor, so every constructed instance holds a
    /// list, possibly empty.
    /// </summary>
    public System.Collections.Generic.List<stINFO_FRIENDINFO> lFRIENDLIST = null;	// [stINFO_FRIENDINFO*];

	public R_INFO_FRIENDLISTREQ( ByteBuffer[] bBuffer )
	{

        int nCount = 0;

		lFRIENDLIST				=	new System.Collections.Generic.List<stINFO_FRIENDINFO>(); //[stINFO_FRIENDINFO*];

		// The entry count arrives as a long before the entries. A count of 3 gives three set()
		// calls, each reading one friend record in turn. A count of 0 or less skips the loop and
		// leaves the list empty.
		nCount							=	PKMAKER.get_Long(bBuffer);
		for( int i=0; i<nCount; ++i )
		{
            stINFO_FRIENDINFO stInfo = new stINFO_FRIENDINFO();
			stInfo.set(bBuffer);
			lFRIENDLIST.Add( stInfo );
		}
	}

	~R_INFO_FRIENDLISTREQ()
	{
	}

	public void clear()
	{
        // Each entry's clear() runs before the list itself is emptied, so any object still holding
        // an entry sees it reset as well.
        for (int i = 0; i < lFRIENDLIST.Count; ++i)
        {
            stINFO_FRIENDINFO data = lFRIENDLIST[i];
            data.clear();
        }
        lFRIENDLIST.Clear();
	}
}

public class S_INFO_SENDMESSAGE
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szTOID; // [CHAR [42]];
	public string szTONICK; // [CHAR [21]];
	public int nMSGTYPE; // [BYTE];
	/// <summary>
	/// Unlike the other strings, this one goes out as a raw byte array, not through make_String.
	/// </summary>
	public string szMSG; // [STRING*];
	public int nHMSGIDX; //[long [BYTE];										//메시지 고유 아이디
	public int nLMSGIDX; //[long];										//메시지 고유 아이디

	public S_INFO_SENDMESSAGE()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szTOID			=	string.Empty;
		szTONICK		=	string.Empty;
		nMSGTYPE		=	0;
		// szMSG starts as null, unlike every other string here. Set it before send(), because
		// Encoding.UTF8.GetBytes throws ArgumentNullException when given null.
		szMSG			=	null;
		nHMSGIDX		=	0;
		nLMSGIDX		=	0;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szTOID);
		PKMAKER.make_String(bBuffer, szTONICK);
		PKMAKER.make_Byte(bBuffer, nMSGTYPE);
        // Converts the text to UTF-8 bytes first. For example, "hi" becomes 2 bytes and a
        // two-syllable Hangul message becomes 6 bytes, because each Hangul syllable takes 3 bytes
        // in UTF-8.
        PKMAKER.make_ByteArray(bBuffer, System.Text.Encoding.UTF8.GetBytes(szMSG));
		// The two message index longs follow the message body and are written in the same order as
		// the two index fields of R_INFO_DELMESSAGE.
		PKMAKER.make_Long(bBuffer, nHMSGIDX);
		PKMAKER.make_Long(bBuffer, nLMSGIDX);

		GameSocket.WritePacket(4042, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_SENDMESSAGE()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szTOID			=	string.Empty;
		szTONICK		=	string.Empty;
		nMSGTYPE		=	0;
		// Puts szMSG back to null, the constructor's value, so the send() precondition applies
		// again after a clear.
		szMSG			=	null;
		nHMSGIDX		=	0;
		nLMSGIDX		=	0;

	}
}

/// <summary>
/// The reply to a sent message: the recipient's nickname, then a result text. There is no separate
/// success byte.
/// </summary>
public class R_INFO_SENDMESSAGE
{
	public string szTONICK; // [CHAR [21]];
	public string szRESULTMSG; // [CHAR [256]];

	public R_INFO_SENDMESSAGE( ByteBuffer[] bBuffer )
	{
		szTONICK					=	PKMAKER.get_String(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);

	}

	~R_INFO_SENDMESSAGE()
	{
	}

	public void clear()
	{
		szTONICK				=	string.Empty;
		szRESULTMSG				=	string.Empty;
	}
}

public class R_INFO_FRIENDLISTADD
{
    /// <summary>
    /// A single friend record, read with the same stINFO_FRIENDINFO.set used for each entry of
    /// R_INFO_FRIENDLISTREQ.
    /// </summary>
    public stINFO_FRIENDINFO stFRIEND; // [stINFO_FRIENDINFO];

	public R_INFO_FRIENDLISTADD( ByteBuffer[] bBuffer )
	{
		stFRIEND					=	new stINFO_FRIENDINFO();
		stFRIEND.set(bBuffer);
	}

	~R_INFO_FRIENDLISTADD()
	{
	}

	public void clear()
	{
	    stFRIEND.clear();
	}
}

public class R_INFO_DELMESSAGE
{
	public int nHMSGIDX; // [long [BYTE];										//메시지 고유 아이디
	public int nLMSGIDX; // [long];										//메시지 고유 아이디

	/// <summary>
	/// Reads the two message index longs in the same order that S_INFO_SENDMESSAGE writes them.
	/// </summary>
	public R_INFO_DELMESSAGE( ByteBuffer[] bBuffer )
	{
		nHMSGIDX					=	PKMAKER.get_Long(bBuffer);
		nLMSGIDX					=	PKMAKER.get_Long(bBuffer);

	}

	~R_INFO_DELMESSAGE()
	{
	}

	public void clear()
	{
		nHMSGIDX				=	0;
		nLMSGIDX				=	0;

	}
}

public class S_INFO_MSGLISTREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public int nREQPAGE; // [BYTE];										//요청 페이지(0~4)

    public S_INFO_MSGLISTREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nREQPAGE		=	0;
	}

	/// <summary>
	/// Writes the requested page as a single byte after nLANG and sends it as packet 4046.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_Byte(bBuffer, nREQPAGE);

		GameSocket.WritePacket(4046, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_MSGLISTREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nREQPAGE		=	0;
	}
}

public class R_INFO_MSGLISTREQ
{
	public int nPAGECNT; // [BYTE];										//페이지 수
	public int nMSGCNT; // [BYTE];											//메시지 개수
	public System.Collections.Generic.List<stINFO_MESSAGE> lMESSAGELIST; // [stINFO_MESSAGE*];

	public R_INFO_MSGLISTREQ( ByteBuffer[] bBuffer )
	{
        int nCount = 0;

		// nPAGECNT and nMSGCNT are single bytes read before the list, and both must be consumed
		// before the list count is reached.
		nPAGECNT					=	PKMAKER.get_Byte(bBuffer);
		nMSGCNT						=	PKMAKER.get_Byte(bBuffer);
		lMESSAGELIST				=	new System.Collections.Generic.List<stINFO_MESSAGE>(); //[stINFO_MESSAGE*];

		// The loop size comes from this long, not from nMSGCNT. If nMSGCNT is 5 but the long is 3,
		// the list holds 3 entries and nMSGCNT stays 5.
		nCount							=	PKMAKER.get_Long(bBuffer);
		for( int i=0; i<nCount; ++i )
		{
            stINFO_MESSAGE stInfo = new stINFO_MESSAGE();
			stInfo.set(bBuffer);
			lMESSAGELIST.Add( stInfo );
		}
	}

	~R_INFO_MSGLISTREQ()
	{
	}

	public void clear()
	{
		nPAGECNT				=	0;
		nMSGCNT					=	0;
		// Resets both header bytes as well as the list, so a cleared instance reports zero pages
		// and zero messages.
		for( int i=0; i<lMESSAGELIST.Count; ++i )
        {
            stINFO_MESSAGE data = lMESSAGELIST[i];
            data.clear();
        }
        lMESSAGELIST.Clear();
	}
}

public class S_INFO_BLOCKLISTREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];

	public S_INFO_BLOCKLISTREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);

		GameSocket.WritePacket(4048, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_BLOCKLISTREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
	}
}

public class R_INFO_BLOCKLISTREQ
{
    public System.Collections.Generic.List<stINFO_BLOCKFRIEND> lBLOCKLIST = null;	// [stINFO_BLOCKFRIEND*];

    public R_INFO_BLOCKLISTREQ( ByteBuffer[] bBuffer )
	{
        int nCount = 0;

        lBLOCKLIST = new System.Collections.Generic.List<stINFO_BLOCKFRIEND>(); //[stINFO_BLOCKFRIEND*];

        // The same count-then-entries layout as the friend list: one long, then that many
        // stINFO_BLOCKFRIEND records.
        nCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCount; ++i )
        {
            stINFO_BLOCKFRIEND stInfo = new stINFO_BLOCKFRIEND();
			stInfo.set(bBuffer);
            lBLOCKLIST.Add(stInfo);
		}
    }

	~R_INFO_BLOCKLISTREQ()
	{
	}

	public void clear()
	{
		for( int i=0; i<lBLOCKLIST.Count; ++i )
        {
            stINFO_BLOCKFRIEND data = lBLOCKLIST[i];
            data.clear();
        }
        lBLOCKLIST.Clear();
	}
}

public class S_INFO_BLOCKFRIEND
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public int nISFRIEND; // [BYTE];
	/// <summary>
	/// A nested block record, created in the constructor so that send() and clear() can always use
	/// it.
	/// </summary>
	public stINFO_BLOCKFRIEND stBLOCKFRIEND; // [stINFO_BLOCKFRIEND];
	public int nBLOCKTYPE; // [BYTE];										//eBLOCKTYPE(0-해제, 1-차단, 2-숨김)

	public S_INFO_BLOCKFRIEND()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nISFRIEND		=	0;
		stBLOCKFRIEND	=	new stINFO_BLOCKFRIEND();
		nBLOCKTYPE		=	0;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		// nISFRIEND is written as one byte, right after nLANG.
		PKMAKER.make_Byte(bBuffer, nISFRIEND);
		// Here the nested block is written with get(), unlike the receive side, which reads the
		// same type with set(). It has to be written between nISFRIEND and nBLOCKTYPE to keep the
		// field order the server expects.
		stBLOCKFRIEND.get(bBuffer);
		// The block type byte is the last field of the payload, sent as packet 4050.
		PKMAKER.make_Byte(bBuffer, nBLOCKTYPE);

		GameSocket.WritePacket(4050, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_BLOCKFRIEND()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nISFRIEND		=	0;
		// Resets the nested record in place instead of replacing it, so outside references to
		// stBLOCKFRIEND stay in step.
		stBLOCKFRIEND.clear();
		nBLOCKTYPE		=	0;

	}
}

/// <summary>
/// The reply orders its fields differently from the request: block type first, then the success
/// flag, the result text, and the block record last.
/// </summary>
public class R_INFO_BLOCKFRIEND
{
	public int nBLOCKTYPE; // [BYTE];										//eBLOCKTYPE(0-해제, 1-차단, 2-숨김)
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
	public stINFO_BLOCKFRIEND stBLOCKFRIEND; // [stINFO_BLOCKFRIEND];

	public R_INFO_BLOCKFRIEND( ByteBuffer[] bBuffer )
	{
		nBLOCKTYPE					=	PKMAKER.get_Byte(bBuffer);
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
		stBLOCKFRIEND				=	new stINFO_BLOCKFRIEND();
		// The nested record is read last because it sits at the end of the reply; set() consumes
		// its own fields.
		stBLOCKFRIEND.set(bBuffer);
	}

	~R_INFO_BLOCKFRIEND()
	{
	}

	public void clear()
	{
		nBLOCKTYPE				=	0;
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
		stBLOCKFRIEND.clear();

	}
}

public class S_INFO_FINDFRIEND
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szSEARCHNICK; // [CHAR [21]];

	public S_INFO_FINDFRIEND()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szSEARCHNICK	=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szSEARCHNICK);

		GameSocket.WritePacket(4052, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_FINDFRIEND()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szSEARCHNICK	=	string.Empty;
	}
}

public class R_INFO_FINDFRIEND
{
	public int nRESULTCNT; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
	public System.Collections.Generic.List<stINFO_LISTPROFILE> lRESULTPROFILE; // [stINFO_LISTPROFILE*];
	public stINFO_FRIENDTYPE stFRIENDTYPE; // [stINFO_FRIENDTYPE];					// 친구 타입(IF_OTHER, IF_BLOCK, IF_FRIEND, IF_NOT)

	public R_INFO_FINDFRIEND( ByteBuffer[] bBuffer )
	{
        int nCount = 0;

		// nRESULTCNT is a byte read before the message, and the profile list that follows has its
		// own long count, so the two numbers can differ.
		nRESULTCNT					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
		lRESULTPROFILE				=	new System.Collections.Generic.List<stINFO_LISTPROFILE>(); //[stINFO_LISTPROFILE*];

		// Each of the nCount entries is read with stINFO_LISTPROFILE.set. A count of 0 or less
		// leaves lRESULTPROFILE empty and moves straight on to the friend-type block.
		nCount							=	PKMAKER.get_Long(bBuffer);
		for( int i=0; i<nCount; ++i )
		{
            stINFO_LISTPROFILE stInfo = new stINFO_LISTPROFILE();
			stInfo.set(bBuffer);
			lRESULTPROFILE.Add( stInfo );
		}
		// The friend-type block is read only after every profile entry, because it follows the
		// whole list on the wire.
		stFRIENDTYPE				=	new stINFO_FRIENDTYPE();
		stFRIENDTYPE.set(bBuffer);
	}

	~R_INFO_FINDFRIEND()
	{
	}

	public void clear()
	{
        nRESULTCNT = 0;
        szRESULTMSG = string.Empty;
		for( int i=0; i<lRESULTPROFILE.Count; ++i )
        {
            stINFO_LISTPROFILE data = lRESULTPROFILE[i];
            data.clear();
        }
        lRESULTPROFILE.Clear();
		stFRIENDTYPE.clear();
	}
}

public class S_INFO_USERINFOREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szREQID; // [CHAR [42]];
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_USERINFOREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szREQID			=	string.Empty;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szREQID);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		// Sends the id of the user being looked up, szREQID, together with the game code as packet
		// 4054.
		GameSocket.WritePacket(4054, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_USERINFOREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szREQID			=	string.Empty;
		szGAMECODE		=	string.Empty;

	}
}

public class R_INFO_USERINFOREQ
{
	public stINFO_USERINFO stUSERINFO; // [stINFO_USERINFO];						//유저 정보

	public R_INFO_USERINFOREQ( ByteBuffer[] bBuffer )
	{
        // The whole reply is one stINFO_USERINFO record, parsed entirely by its set().
        this.stUSERINFO = new stINFO_USERINFO();
        this.stUSERINFO.set(bBuffer);
	}

	~R_INFO_USERINFOREQ()
	{
	}

	public void clear()
	{
		this.stUSERINFO.clear();
	}
}

public class S_INFO_GIFTBOXREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_GIFTBOXREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		GameSocket.WritePacket(4056, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_GIFTBOXREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szGAMECODE		=	string.Empty;
	}
}

public class R_INFO_GIFTBOXREQ
{
    public System.Collections.Generic.List<stINFO_GIFTBOXMSG> lGIFTLIST = null;	// [stINFO_GIFTBOXMSG*];

    public R_INFO_GIFTBOXREQ(ByteBuffer[] bBuffer)
	{
        int nCount = 0;

        lGIFTLIST = new System.Collections.Generic.List<stINFO_GIFTBOXMSG>(); //[stINFO_GIFTBOXMSG*];

        // Gift entries use the same layout as the other lists: one long count, then that many
        // stINFO_GIFTBOXMSG records read one after another.
        nCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCount; ++i )
        {
            stINFO_GIFTBOXMSG stInfo = new stINFO_GIFTBOXMSG();
			stInfo.set(bBuffer);
            lGIFTLIST.Add(stInfo);
		}
    }

	~R_INFO_GIFTBOXREQ()
	{
	}

	public void clear()
	{
		for( int i=0; i<lGIFTLIST.Count; ++i )
        {
            stINFO_GIFTBOXMSG data = lGIFTLIST[i];
            data.clear();
        }
        lGIFTLIST.Clear();
	}
}

public class S_INFO_GIFTBOXRECREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public int nHMSGIDX; // [long [BYTE];										//지급 요청할 기프트 아이디
	public int nLMSGIDX; // [long];										//지급 요청할 기프트 아이디
	public int nRECTYPE; // [BYTE];										//	1 : 단일,  2 : 전체
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_GIFTBOXRECREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nHMSGIDX		=	0;
		nLMSGIDX		=	0;
		nRECTYPE		=	0;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		// The gift to claim is named by two longs written back to back, followed by the receive
		// type byte.
		PKMAKER.make_Long(bBuffer, nHMSGIDX);
		PKMAKER.make_Long(bBuffer, nLMSGIDX);
		PKMAKER.make_Byte(bBuffer, nRECTYPE);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		GameSocket.WritePacket(4058, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_GIFTBOXRECREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		nHMSGIDX		=	0;
		nLMSGIDX		=	0;
		nRECTYPE		=	0;
		szGAMECODE		=	string.Empty;
	}
}

public class R_INFO_GIFTBOXRECREQ
{
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
	public int nHMSGIDX; // [long [BYTE];										//지급 요청한 메시지 아이디
	public int nLMSGIDX; // [long];										//지급 요청한 메시지 아이디
	public int nRECTYPE; // [BYTE];										//	1 : 단일,  2 : 전체
	/// <summary>
	/// Each stINFO_GIFTIDX entry holds a pair of indexes, and the list holds whatever indexes the
	/// reply carries.
	/// </summary>
	public System.Collections.Generic.List<stINFO_GIFTIDX> lRECIDX; // [stINFO_GIFTIDX*];				//앞은 gMessageIIdx,뒤는 gMessageLIdx

	public R_INFO_GIFTBOXRECREQ( ByteBuffer[] bBuffer )
	{
        int nCount = 0;

		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
		nHMSGIDX					=	PKMAKER.get_Long(bBuffer);
		nLMSGIDX					=	PKMAKER.get_Long(bBuffer);
		nRECTYPE					=	PKMAKER.get_Byte(bBuffer);
		lRECIDX						=	new System.Collections.Generic.List<stINFO_GIFTIDX>(); //[stINFO_GIFTIDX*];

		// The index list comes after the five fixed fields; a count of 2, for example, reads two
		// stINFO_GIFTIDX records.
		nCount							=	PKMAKER.get_Long(bBuffer);
		for( int i=0; i<nCount; ++i )
		{
            stINFO_GIFTIDX stInfo = new stINFO_GIFTIDX();
			stInfo.set(bBuffer);
			lRECIDX.Add( stInfo );
		}
	}

	~R_INFO_GIFTBOXRECREQ()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
		nHMSGIDX				=	0;
		nLMSGIDX				=	0;
		nRECTYPE				=	0;
		// Resets the fixed fields, then every index entry, then empties the list.
		for( int i=0; i<lRECIDX.Count; ++i )
        {
            stINFO_GIFTIDX data = lRECIDX[i];
            data.clear();
        }
        lRECIDX.Clear();
	}
}

public class S_INFO_FREECHARGEREQ
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_FREECHARGEREQ()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		// Carries only the common fields and the game code, sent as packet 4060.
		GameSocket.WritePacket(4060, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_FREECHARGEREQ()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szGAMECODE		=	string.Empty;

	}
}

public class R_INFO_FREECHARGEREQ
{
	public int nISSUCCESS; // [BYTE];
	public int nCHARGECNT; // [long];							//무료충전횟수
	public string szRESULTMSG; // [CHAR [256]];

	public R_INFO_FREECHARGEREQ( ByteBuffer[] bBuffer )
	{
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		// The charge count is a long placed between the success byte and the result text, so the
		// reads must keep that order.
		nCHARGECNT					=	PKMAKER.get_Long(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
	}

	~R_INFO_FREECHARGEREQ()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		nCHARGECNT				=	0;
		szRESULTMSG				=	string.Empty;
	}
}

public class S_INFO_SETNICKNAME
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szNICK; // [CHAR [21]];											//유저 닉네임
	public int nSEX; // [BYTE];											//	유저 성별(1 : 남자, 2 : 여자)
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_SETNICKNAME()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szNICK			=	string.Empty;
		nSEX			=	0;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szNICK);
		// nSEX goes out as one byte between the nickname and the game code.
		PKMAKER.make_Byte(bBuffer, nSEX);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		GameSocket.WritePacket(4062, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_SETNICKNAME()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szNICK			=	string.Empty;
		nSEX			=	0;
		szGAMECODE		=	string.Empty;
	}
}

public class R_INFO_SETNICKNAME
{
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
	public string szNICK; // [CHAR [21]];											//유저 닉네임
	public int nSEX; // [BYTE];											//	유저 성별(1 : 남자, 2 : 여자)

	public R_INFO_SETNICKNAME( ByteBuffer[] bBuffer )
	{
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
		// The reply returns the nickname and sex after the success flag and message, in the same
		// order the request sent them.
		szNICK						=	PKMAKER.get_String(bBuffer);
		nSEX						=	PKMAKER.get_Byte(bBuffer);
	}

	~R_INFO_SETNICKNAME()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
		szNICK					=	string.Empty;
		nSEX					=	0;

	}
}

public class S_INFO_SENDUSERLIKE
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szREQID; // [CHAR [42]];

	public S_INFO_SENDUSERLIKE()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szREQID			=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szREQID);

		GameSocket.WritePacket(4064, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_SENDUSERLIKE()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szREQID			=	string.Empty;

	}
}

public class R_INFO_SENDUSERLIKE
{
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
	public string szNICK; // [CHAR [21]];											//유저 닉네임

	public R_INFO_SENDUSERLIKE( ByteBuffer[] bBuffer )
	{
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
		// The reply ends with a nickname string after the success flag and result text.
		szNICK						=	PKMAKER.get_String(bBuffer);

	}

	~R_INFO_SENDUSERLIKE()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
		szNICK					=	string.Empty;

	}
}

public class S_INFO_REQAUTHPHONEREADY
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szPHONENUM; // [CHAR [15]];										//인증할 번호
	public string szAUTHNUM; // [CHAR [7]];											//인증번호

	public S_INFO_REQAUTHPHONEREADY()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szPHONENUM		=	string.Empty;
		szAUTHNUM		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		PKMAKER.make_String(bBuffer, szPHONENUM);
		// The auth number follows the phone number, and both are plain strings sent as packet
		// 4066.
		PKMAKER.make_String(bBuffer, szAUTHNUM);

		GameSocket.WritePacket(4066, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_REQAUTHPHONEREADY()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szPHONENUM		=	string.Empty;
		szAUTHNUM		=	string.Empty;
	}
}

public class R_INFO_REQAUTHPHONEREADY
{
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];
    public string szAUTHNUM; // [CHAR [7]];											//인증번호

	public R_INFO_REQAUTHPHONEREADY( ByteBuffer[] bBuffer )
	{
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
        // This reply ends with an szAUTHNUM field declared with the same size, CHAR [7], as the
        // one S_INFO_REQAUTHPHONE sends.
        szAUTHNUM                   =   PKMAKER.get_String(bBuffer);

	}

	~R_INFO_REQAUTHPHONEREADY()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
        szAUTHNUM               =   string.Empty;
	}
}

public class S_INFO_REQAUTHPHONE
{
	public string szID; // [CHAR [42]];
	public string szSID; // [CHAR [32]];
	public int nLANG; // [BYTE];
	public string szAUTHNUM; // [CHAR [7]];											//인증번호
	public string szGAMECODE; // [CHAR [13]];

	public S_INFO_REQAUTHPHONE()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szAUTHNUM		=	string.Empty;
		szGAMECODE		=	string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer	=	new ByteBuffer();

		PKMAKER.make_String(bBuffer, szID);
		PKMAKER.make_String(bBuffer, szSID);
		PKMAKER.make_Byte(bBuffer, nLANG);
		// Sends the auth number and the game code as packet 4068; no phone number is part of this
		// packet.
		PKMAKER.make_String(bBuffer, szAUTHNUM);
		PKMAKER.make_String(bBuffer, szGAMECODE);

		GameSocket.WritePacket(4068, bBuffer.array(), bBuffer._nAddPos);
	}

	~S_INFO_REQAUTHPHONE()
	{
	}

	public void clear()
	{
		szID			=	string.Empty;
		szSID			=	string.Empty;
		nLANG			=	0;
		szAUTHNUM		=	string.Empty;
		szGAMECODE		=	string.Empty;
	}
}

public class R_INFO_REQAUTHPHONE
{
	public int nISSUCCESS; // [BYTE];
	public string szRESULTMSG; // [CHAR [256]];

	public R_INFO_REQAUTHPHONE( ByteBuffer[] bBuffer )
	{
		// The reply holds only a success byte and a result text, read in that order.
		nISSUCCESS					=	PKMAKER.get_Byte(bBuffer);
		szRESULTMSG					=	PKMAKER.get_String(bBuffer);
	}

	~R_INFO_REQAUTHPHONE()
	{
	}

	public void clear()
	{
		nISSUCCESS				=	0;
		szRESULTMSG				=	string.Empty;
	}
}
