/*
 * Defines the wire records and packet classes for a game session. The nested records (card data,
 * seat changes, result entries, totals, user ids) each read themselves from a ByteBuffer array in
 * set and write themselves to a ByteBuffer in get, using the same field order in both directions.
 * Classes prefixed S_ fill a fresh ByteBuffer through PKMAKER.make_* calls and pass the bytes to
 * GameSocket.WritePacket under a PK packet code. Classes prefixed R_ parse any incoming fields in
 * their constructor through PKMAKER.get_* calls. Because every read consumes the next field, the
 * order of reads is the packet layout, and each list travels as a get_Long count followed by that
 * many records.
 */
using System.Collections.Generic;

/// <summary>
/// One user's card state: an id string, five values sent through get_Byte and make_Byte, then a
/// counted list of stCARDINFO records. set and get use the same order, so a record written by get
/// reads back through set.
/// </summary>
public class stCARDDATA
{
    public string szUSERID;
    public int nSERIAL;
    public int nEXIT;
    public int nSET;
    public int nSPECIAL;
    public int nDISCONNECT;
    /// <summary>
    /// Created once in the constructor and never replaced, so set appends to this same list and
    /// clear empties it in place.
    /// </summary>
    public List<stCARDINFO> lUSERCARDINFO;

    public stCARDDATA()
    {
        szUSERID = string.Empty;
        nSERIAL = 0;
        nEXIT = 0;
        nSET = 0;
        nSPECIAL = 0;
        nDISCONNECT = 0;
        this.lUSERCARDINFO = new List<stCARDINFO>();
    }

    /// <summary>
    /// On collection, clear also resets every stCARDINFO still in the list, so a card record handed
    /// to other code is emptied along with it.
    /// </summary>
    ~stCARDDATA()
    {
        this.clear();
    }

    /// <summary>
    /// Reads the fields in wire order, then a get_Long count and that many card records. The list
    /// is not emptied first, so calling set twice without clear keeps the earlier cards. For
    /// example, two earlier cards plus a new count of 3 leave five entries. A count of zero or
    /// below skips the loop and leaves the list unchanged.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        this.szUSERID = PKMAKER.get_String(bBuffer);
        this.nSERIAL = PKMAKER.get_Byte(bBuffer);
        this.nEXIT = PKMAKER.get_Byte(bBuffer);
        this.nSET = PKMAKER.get_Byte(bBuffer);
        this.nSPECIAL = PKMAKER.get_Byte(bBuffer);
        this.nDISCONNECT = PKMAKER.get_Byte(bBuffer);
        // Each card record consumes its own fields from the buffer, so this count must match the
        // records that follow or every later read is shifted.
        int nCount = 0;
        nCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCount; i++)
        {
            stCARDINFO stCard = new stCARDINFO();
            stCard.set(bBuffer);
            this.lUSERCARDINFO.Add(stCard);
        }
    }

    /// <summary>
    /// Writes the mirror of set: the id, the five byte fields, the card count as a long, then each
    /// card in list order. With two cards the buffer holds the string, five byte fields, the count
    /// 2 and two card records.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_String(bBuffer, this.szUSERID);
        PKMAKER.make_Byte(bBuffer, this.nSERIAL);
        PKMAKER.make_Byte(bBuffer, this.nEXIT);
        PKMAKER.make_Byte(bBuffer, this.nSET);
        PKMAKER.make_Byte(bBuffer, this.nSPECIAL);
        PKMAKER.make_Byte(bBuffer, this.nDISCONNECT);
        // The count is taken once before the loop and used for both the written count and the loop
        // bound, so the two always agree.
        int count = this.lUSERCARDINFO.Count;
        PKMAKER.make_Long(bBuffer, count);
        for (int i = 0; i < count; i++)
        {
            stCARDINFO stCard = this.lUSERCARDINFO[i];
            stCard.get(bBuffer);
        }
    }

    /// <summary>
    /// Resets each card before dropping it from the list, so any references to those cards held
    /// elsewhere see empty cards afterwards.
    /// </summary>
    public void clear()
    {
        this.szUSERID = string.Empty;
        this.nSERIAL = 0;
        this.nEXIT = 0;
        this.nSET = 0;
        this.nSPECIAL = 0;
        this.nDISCONNECT = 0;
        for (int i = 0; i < this.lUSERCARDINFO.Count; i++)
        {
            stCARDINFO stCard = this.lUSERCARDINFO[i];
            stCard.clear();
        }
        this.lUSERCARDINFO.Clear();
    }
}


/// <summary>
/// A user id paired with a serial read as one byte field. It is the element type of
/// R_GAMECHANGESINC's list and has the same layout as the S_GAMECHANGESINC body.
/// </summary>
public class stCHANGEPEOPLE
{
    public string szUSERID;
    public int nUSERSERIAL;

    public stCHANGEPEOPLE()
    {
        szUSERID = string.Empty;
        nUSERSERIAL = 0;
    }

    ~stCHANGEPEOPLE()
    {
        this.clear();
    }

    public void set(ByteBuffer[] bBuffer)
    {
        this.szUSERID = PKMAKER.get_String(bBuffer);
        this.nUSERSERIAL = PKMAKER.get_Byte(bBuffer);
    }

    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_String(bBuffer, this.szUSERID);
        PKMAKER.make_Byte(bBuffer, this.nUSERSERIAL);
    }

    public void clear()
    {
        this.szUSERID = string.Empty;
        this.nUSERSERIAL = 0;
    }
}


/// <summary>
/// One result entry: three byte fields followed by two long money fields. Reordering the get or set
/// calls changes the layout and breaks parsing on the other side.
/// </summary>
public class stRESULTPARTINFO
{
    public int nSERIAL;
    public int nJOKBO;
    public int nWINLOSE;
    public int nHIMONEY;
    public int nLOMONEY;

    public stRESULTPARTINFO()
    {
        nSERIAL = 0;
        nJOKBO = 0;
        nWINLOSE = 0;
        nHIMONEY = 0;
        nLOMONEY = 0;
    }

    ~stRESULTPARTINFO()
    {
        this.clear();
    }

    /// <summary>
    /// Overwrites all five fields, so a second call fully replaces the earlier values and needs no
    /// clear first.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        this.nSERIAL = PKMAKER.get_Byte(bBuffer);
        this.nJOKBO = PKMAKER.get_Byte(bBuffer);
        this.nWINLOSE = PKMAKER.get_Byte(bBuffer);
        this.nHIMONEY = PKMAKER.get_Long(bBuffer);
        this.nLOMONEY = PKMAKER.get_Long(bBuffer);
    }

    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, this.nSERIAL);
        PKMAKER.make_Byte(bBuffer, this.nJOKBO);
        PKMAKER.make_Byte(bBuffer, this.nWINLOSE);
        PKMAKER.make_Long(bBuffer, this.nHIMONEY);
        PKMAKER.make_Long(bBuffer, this.nLOMONEY);
    }

    public void clear()
    {
        this.nSERIAL = 0;
        this.nJOKBO = 0;
        this.nWINLOSE = 0;
        this.nHIMONEY = 0;
        this.nLOMONEY = 0;
    }
}


/// <summary>
/// A result block made of an id, two byte fields and then two counted lists in a row: cards first,
/// then result entries.
/// </summary>
public class stRESULTPART
{
    public string szBASISID;
    public int nSPECIAL;
    public int nFAIL;
    public List<stCARDINFO> lCARD;
    public List<stRESULTPARTINFO> lWINLOSE;

    public stRESULTPART()
    {
        szBASISID = string.Empty;
        nSPECIAL = 0;
        nFAIL = 0;
        this.lCARD = new List<stCARDINFO>();
        this.lWINLOSE = new List<stRESULTPARTINFO>();
    }

    ~stRESULTPART()
    {
        this.clear();
    }

    /// <summary>
    /// Reads the header fields, then the card list, then the result-entry list, appending to both
    /// existing lists. An input with counts 2 and 4 yields two stCARDINFO and four stRESULTPARTINFO
    /// entries, and each entry consumes its own record from the buffer in turn.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        this.szBASISID = PKMAKER.get_String(bBuffer);
        this.nSPECIAL = PKMAKER.get_Byte(bBuffer);
        this.nFAIL = PKMAKER.get_Byte(bBuffer);
        int nCount = 0;
        nCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCount; i++)
        {
            stCARDINFO stCard = new stCARDINFO();
            stCard.set(bBuffer);
            this.lCARD.Add(stCard);
        }

        // Resetting nCount to 0 has no effect because the next line overwrites it. The second count
        // is read only after every card record has been consumed, so the card count must be exact
        // or this count is read from the middle of a card.
        nCount = 0;
        nCount = PKMAKER.get_Long(bBuffer);
        for (int j = 0; j < nCount; j++)
        {
            stRESULTPARTINFO stWinLose = new stRESULTPARTINFO();
            stWinLose.set(bBuffer);
            this.lWINLOSE.Add(stWinLose);
        }
    }

    /// <summary>
    /// Writes each list as its count followed by its records, in the same order set reads them,
    /// with cards before result entries.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_String(bBuffer, this.szBASISID);
        PKMAKER.make_Byte(bBuffer, this.nSPECIAL);
        PKMAKER.make_Byte(bBuffer, this.nFAIL);
        int count = this.lCARD.Count;
        PKMAKER.make_Long(bBuffer, count);
        for (int i = 0; i < count; i++)
        {
            stCARDINFO stCard = this.lCARD[i];
            stCard.get(bBuffer);
        }

        // The same count variable is reused for the second list, and it is reassigned before the
        // second count is written.
        count = this.lWINLOSE.Count;
        PKMAKER.make_Long(bBuffer, count);
        for (int j = 0; j < count; j++)
        {
            stRESULTPARTINFO stWinLose = this.lWINLOSE[j];
            stWinLose.get(bBuffer);
        }
    }

    /// <summary>
    /// Resets and empties both lists, cards first and then result entries, so records still
    /// referenced elsewhere are reset as well.
    /// </summary>
    public void clear()
    {
        this.szBASISID = string.Empty;
        this.nSPECIAL = 0;
        this.nFAIL = 0;
        for (int i = 0; i < this.lCARD.Count; i++)
        {
            stCARDINFO stCard = this.lCARD[i];
            stCard.clear();
        }

        this.lCARD.Clear();
        for (int j = 0; j < this.lWINLOSE.Count; j++)
        {
            stRESULTPARTINFO stWinLose = this.lWINLOSE[j];
            stWinLose.clear();
        }

        this.lWINLOSE.Clear();
    }
}


/// <summary>
/// Totals for one serial: a byte, two long money values, then four byte fields. Because the field
/// sizes are mixed, the order of the reads and writes is the whole layout contract.
/// </summary>
public class stRESULTSUM
{
    public int nSERIAL;
    public int nHIMONEY;
    public int nLOMONEY;
    public int nALLKILL1;
    public int nALLKILL2;
    public int nALLKILL3;
    public int nALLKILL4;

    public stRESULTSUM()
    {
        nSERIAL = 0;
        nHIMONEY = 0;
        nLOMONEY = 0;
        nALLKILL1 = 0;
        nALLKILL2 = 0;
        nALLKILL3 = 0;
        nALLKILL4 = 0;
    }

    ~stRESULTSUM()
    {
        this.clear();
    }

    /// <summary>
    /// Overwrites every field, so calling set again fully replaces the previous values, unlike the
    /// records that carry lists.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        this.nSERIAL = PKMAKER.get_Byte(bBuffer);
        this.nHIMONEY = PKMAKER.get_Long(bBuffer);
        this.nLOMONEY = PKMAKER.get_Long(bBuffer);
        this.nALLKILL1 = PKMAKER.get_Byte(bBuffer);
        this.nALLKILL2 = PKMAKER.get_Byte(bBuffer);
        this.nALLKILL3 = PKMAKER.get_Byte(bBuffer);
        this.nALLKILL4 = PKMAKER.get_Byte(bBuffer);
    }

    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, this.nSERIAL);
        PKMAKER.make_Long(bBuffer, this.nHIMONEY);
        PKMAKER.make_Long(bBuffer, this.nLOMONEY);
        PKMAKER.make_Byte(bBuffer, this.nALLKILL1);
        PKMAKER.make_Byte(bBuffer, this.nALLKILL2);
        PKMAKER.make_Byte(bBuffer, this.nALLKILL3);
        PKMAKER.make_Byte(bBuffer, this.nALLKILL4);
    }

    public void clear()
    {
        this.nSERIAL = 0;
        this.nHIMONEY = 0;
        this.nLOMONEY = 0;
        this.nALLKILL1 = 0;
        this.nALLKILL2 = 0;
        this.nALLKILL3 = 0;
        this.nALLKILL4 = 0;
    }
}


/// <summary>
/// A one-field record wrapping a user id string, read with get_String and written with make_String.
/// </summary>
public class stUSERIDLIST
{
    public string szUSERID;

    public stUSERIDLIST()
    {
        szUSERID = string.Empty;
    }

    ~stUSERIDLIST()
    {
        this.clear();
    }

    public void set(ByteBuffer[] bBuffer)
    {
        this.szUSERID = PKMAKER.get_String(bBuffer);
    }

    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_String(bBuffer, this.szUSERID);
    }

    public void clear()
    {
        this.szUSERID = string.Empty;
    }
}


// 1501
public class S_INTOSESSIONROOM
{
    public int nSESSIONINDEX;
    public string szPWD;
    public int nALZZAINVITE;

    public S_INTOSESSIONROOM()
    {
        nSESSIONINDEX = 0;
        szPWD = string.Empty;
        nALZZAINVITE = 0;
    }

    /// <summary>
    /// Builds a fresh buffer with the room index as a long, the password as a string and
    /// nALZZAINVITE as a byte. It then passes the buffer to GameSocket.WritePacket under the
    /// S_INTOSESSIONROOM code. The constructor defaults are sent unchanged for any field the caller
    /// did not assign.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_Long(bBuffer, this.nSESSIONINDEX);
        PKMAKER.make_String(bBuffer, this.szPWD);
        PKMAKER.make_Byte(bBuffer, this.nALZZAINVITE);
        // array() and _nAddPos are both read after the last make_* call, so any field added after
        // this line would not be part of the packet.
        GameSocket.WritePacket((int)PK.S_INTOSESSIONROOM, bBuffer.array(), bBuffer._nAddPos);
    }

    ~S_INTOSESSIONROOM()
    {
        this.clear();
    }

    public void clear()
    {
        this.nSESSIONINDEX = 0;
        this.szPWD = string.Empty;
        this.nALZZAINVITE = 0;
    }
}

/// <summary>
/// Room details parsed entirely in the constructor. The read order below, which mixes long, string
/// and byte reads, is the packet layout.
/// </summary>
public class R_INTOSESSIONROOMOK
{
    public int nNO;
    public string szNAME;
    public string szPWD;
    public int nCURCNT;
    public int nMAXCNT;
    public int nOPEN;
    public int nSERIAL;
    public int nCURGAMECNT;
    public int nISVIRTUALROOM;
    public int nRULE1;
    public int nRULE2;
    public int nRULE3;
    public int nRULE4;
    public int nRULE5;
    public int nMINHIMONEY;
    public int nMINLOMONEY;
    public int nHIPANMONEY;
    public int nLOPANMONEY;
    public int nCURVIEWPEOPLE;
    public int nMAXVIEWPEOPLE;
    public int nJHMONEY;
    public int nJLMONEY;

    /// <summary>
    /// This is the only constructor, so every instance comes from an incoming buffer. Removing or
    /// reordering a single read would shift every later field onto the wrong bytes.
    /// </summary>
    public R_INTOSESSIONROOMOK(ByteBuffer[] bBuffer)
    {
        nNO = PKMAKER.get_Long(bBuffer);
        szNAME = PKMAKER.get_String(bBuffer);
        szPWD = PKMAKER.get_String(bBuffer);
        nCURCNT = PKMAKER.get_Byte(bBuffer);
        nMAXCNT = PKMAKER.get_Byte(bBuffer);
        nOPEN = PKMAKER.get_Byte(bBuffer);
        nSERIAL = PKMAKER.get_Byte(bBuffer);
        nCURGAMECNT = PKMAKER.get_Long(bBuffer);
        nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
        nRULE1 = PKMAKER.get_Byte(bBuffer);
        nRULE2 = PKMAKER.get_Byte(bBuffer);
        nRULE3 = PKMAKER.get_Byte(bBuffer);
        nRULE4 = PKMAKER.get_Byte(bBuffer);
        nRULE5 = PKMAKER.get_Byte(bBuffer);
        nMINHIMONEY = PKMAKER.get_Long(bBuffer);
        nMINLOMONEY = PKMAKER.get_Long(bBuffer);
        nHIPANMONEY = PKMAKER.get_Long(bBuffer);
        nLOPANMONEY = PKMAKER.get_Long(bBuffer);
        nCURVIEWPEOPLE = PKMAKER.get_Byte(bBuffer);
        nMAXVIEWPEOPLE = PKMAKER.get_Byte(bBuffer);
        nJHMONEY = PKMAKER.get_Long(bBuffer);
        nJLMONEY = PKMAKER.get_Long(bBuffer);
    }

    ~R_INTOSESSIONROOMOK()
    {
        this.clear();
    }

    public void clear()
    {
        nNO = 0;
        szNAME = string.Empty;
        szPWD = string.Empty;
        nCURCNT = 0;
        nMAXCNT = 0;
        nOPEN = 0;
        nSERIAL = 0;
        nCURGAMECNT = 0;
        nISVIRTUALROOM = 0;
        nRULE1 = 0;
        nRULE2 = 0;
        nRULE3 = 0;
        nRULE4 = 0;
        nRULE5 = 0;
        nMINHIMONEY = 0;
        nMINLOMONEY = 0;
        nHIPANMONEY = 0;
        nLOPANMONEY = 0;
        nCURVIEWPEOPLE = 0;
        nMAXVIEWPEOPLE = 0;
        nJHMONEY = 0;
        nJLMONEY = 0;
    }

}

/// <summary>
/// A get_Long count, then that many stSESSIONUSERINFO records, each of which consumes its own
/// fields from the buffer.
/// </summary>
public class R_GAMEUSERLIST
{
    public List<stSESSIONUSERINFO> lUSERS;

    public R_GAMEUSERLIST(ByteBuffer[] bBuffer)
    {
        int nCount = 0;
        this.lUSERS = new List<stSESSIONUSERINFO>();
        nCount = PKMAKER.get_Long(bBuffer);

        // A count of zero leaves lUSERS empty but not null, so callers can iterate it without a
        // null check.
        for (int i = 0; i < nCount; i++)
        {
            stSESSIONUSERINFO stUser = new stSESSIONUSERINFO();
            stUser.set(bBuffer);
            this.lUSERS.Add(stUser);
        }
    }

    ~R_GAMEUSERLIST()
    {
        this.clear();
    }

    /// <summary>
    /// Resets every user record before emptying the list. Records taken from lUSERS by other code
    /// are therefore reset too when this runs, including when it runs from the finalizer.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < this.lUSERS.Count; i++)
        {
            stSESSIONUSERINFO stUser = this.lUSERS[i];
            stUser.clear();
        }

        this.lUSERS.Clear();
    }
}

public class R_INTOSESSIONROOMERROR
{
    public string szERRMSG;
    public R_INTOSESSIONROOMERROR(ByteBuffer[] bBuffer)
    {
        szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_INTOSESSIONROOMERROR()
    {
        this.clear();
    }

    public void clear()
    {
        szERRMSG = string.Empty;
    }
}

/// <summary>
/// The whole body is one stSESSIONUSERINFO record, parsed by that record's own set.
/// </summary>
public class R_OTHERPLAYERJOINED
{
    public stSESSIONUSERINFO stUSER;
    public R_OTHERPLAYERJOINED(ByteBuffer[] bBuffer)
    {
        stUSER = new stSESSIONUSERINFO();
        stUSER.set(bBuffer);
    }

    ~R_OTHERPLAYERJOINED()
    {
        // A caller may still hold stUSER, so collection clears nothing.
    }

    /// <summary>
    /// Only an explicit call resets the joined player's record, because the finalizer does nothing.
    /// </summary>
    public void clear()
    {
        stUSER.clear();
    }
}

/// <summary>
/// szOUTID is read before szHOSTID. Both are strings, so a swapped order would parse without error
/// but exchange the two values.
/// </summary>
public class R_OTHERPLAYERLEFT
{
    public string szOUTID;
    public string szHOSTID;
    public R_OTHERPLAYERLEFT(ByteBuffer[] bBuffer)
    {
        szOUTID = PKMAKER.get_String(bBuffer);
        szHOSTID = PKMAKER.get_String(bBuffer);
    }

    ~R_OTHERPLAYERLEFT()
    {
        this.clear();
    }

    public void clear()
    {
        szOUTID = string.Empty;
        szHOSTID = string.Empty;
    }
}

// 1507
public class S_OUTTOSESSIONROOM
{
    public S_OUTTOSESSIONROOM()
    {
    }

    /// <summary>
    /// Sends an empty body, so the packet code alone carries the request.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        GameSocket.WritePacket((int)PK.S_OUTTOSESSIONROOM, bBuffer.array(), bBuffer._nAddPos);
    }

    ~S_OUTTOSESSIONROOM()
    {
        this.clear();
    }

    public void clear()
    {
    }
}

public class R_OUTTOSESSIONROOMERROR
{
    public string szERRMSG;
    public R_OUTTOSESSIONROOMERROR(ByteBuffer[] bBuffer)
    {
        szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_OUTTOSESSIONROOMERROR()
    {
        this.clear();
    }

    public void clear()
    {
        szERRMSG = string.Empty;
    }
}

// 1509
public class S_SESSIONINVITEREQUEST
{
    public S_SESSIONINVITEREQUEST()
    {
    }

    /// <summary>
    /// The body is empty, so the packet code is the whole request.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        GameSocket.WritePacket((int)PK.S_SESSIONINVITEREQUEST, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_SESSIONINVITEREQUEST()
    {
        this.clear();
    }

    public void clear()
    {
    }
}

/// <summary>
/// A get_Long count followed by that many stSESSIONINVITELIST records, appended in arrival order.
/// </summary>
public class R_SESSIONINVITEREQUEST
{
    public List<stSESSIONINVITELIST> lUSERS;

    public R_SESSIONINVITEREQUEST(ByteBuffer[] bBuffer)
    {
        int nCount = 0;
        lUSERS = new List<stSESSIONINVITELIST>();
        nCount = PKMAKER.get_Long(bBuffer);

        for (int i = 0; i < nCount; i++)
        {
            stSESSIONINVITELIST stUser = new stSESSIONINVITELIST();
            stUser.set(bBuffer);
            this.lUSERS.Add(stUser);
        }
    }

    ~R_SESSIONINVITEREQUEST()
    {
        this.clear();
    }

    /// <summary>
    /// Resets each entry and then empties the list. The finalizer runs this too, so entries kept
    /// elsewhere are reset when this object is collected.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < this.lUSERS.Count; i++)
        {
            stSESSIONINVITELIST stUser = this.lUSERS[i];
            stUser.clear();
        }

        this.lUSERS.Clear();
    }
}


// 1511
public class S_SESSIONINVITE
{
    public string szID;

    public S_SESSIONINVITE()
    {
        szID = string.Empty;
    }

    /// <summary>
    /// The body is the single id string held in szID.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(bBuffer, szID);
        GameSocket.WritePacket((int)PK.S_SESSIONINVITE, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_SESSIONINVITE()
    {
        this.clear();
    }

    public void clear()
    {
        szID = string.Empty;
    }
}

/// <summary>
/// Parsed in the constructor. It holds a user section (id, nSEX, nested stLEVEL and stPHOTO_INFO,
/// then five long counters), followed by room fields (nNO, a password string, two long money values
/// and byte rule fields).
/// </summary>
public class R_SESSIONINVITE
{
    public string szID;
    public int nSEX;
    public stLEVEL stLV;
    public stPHOTO_INFO stPHOTO;
    public int nGAME;
    public int nWIN;
    public int nLOSE;
    public int nHPOINT;
    public int nLPOINT;
    public int nNO;
    public string szPWD;
    public int nHIPANMONEY;
    public int nLOPANMONEY;
    public int nISVIRTUALROOM;
    public int nRULE1;
    public int nRULE2;
    public int nRULE3;
    public int nRULE4;
    public int nRULE5;
    public int nVIPTYPE;

    public R_SESSIONINVITE(ByteBuffer[] bBuffer)
    {
        szID = PKMAKER.get_String(bBuffer);
        nSEX = PKMAKER.get_Byte(bBuffer);
        // stLV and stPHOTO read their own fields from the same buffer at this point. Every field
        // after them depends on those nested reads consuming exactly their records.
        stLV = new stLEVEL();
        stLV.set(bBuffer);
        stPHOTO = new stPHOTO_INFO();
        stPHOTO.set(bBuffer);
        nGAME = PKMAKER.get_Long(bBuffer);
        nWIN = PKMAKER.get_Long(bBuffer);
        nLOSE = PKMAKER.get_Long(bBuffer);
        nHPOINT = PKMAKER.get_Long(bBuffer);
        nLPOINT = PKMAKER.get_Long(bBuffer);
        nNO = PKMAKER.get_Long(bBuffer);
        szPWD = PKMAKER.get_String(bBuffer);
        nHIPANMONEY = PKMAKER.get_Long(bBuffer);
        nLOPANMONEY = PKMAKER.get_Long(bBuffer);
        nISVIRTUALROOM = PKMAKER.get_Byte(bBuffer);
        nRULE1 = PKMAKER.get_Byte(bBuffer);
        nRULE2 = PKMAKER.get_Byte(bBuffer);
        nRULE3 = PKMAKER.get_Byte(bBuffer);
        nRULE4 = PKMAKER.get_Byte(bBuffer);
        nRULE5 = PKMAKER.get_Byte(bBuffer);
        nVIPTYPE = PKMAKER.get_Byte(bBuffer);
    }

    ~R_SESSIONINVITE()
    {
        this.clear();
    }

    /// <summary>
    /// Also clears the nested stLV and stPHOTO. The constructor always creates both, so they are
    /// non-null here.
    /// </summary>
    public void clear()
    {
        szID = string.Empty;
        nSEX = 0;
        stLV.clear();
        stPHOTO.clear();
        nGAME = 0;
        nWIN = 0;
        nLOSE = 0;
        nHPOINT = 0;
        nLPOINT = 0;
        nNO = 0;
        szPWD = string.Empty;
        nHIPANMONEY = 0;
        nLOPANMONEY = 0;
        nISVIRTUALROOM = 0;
        nRULE1 = 0;
        nRULE2 = 0;
        nRULE3 = 0;
        nRULE4 = 0;
        nRULE5 = 0;
        nVIPTYPE = 0;
    }
}

public class R_SESSIONINVITEERROR
{
    public string szERRMSG;
    public R_SESSIONINVITEERROR(ByteBuffer[] bBuffer)
    {
        szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_SESSIONINVITEERROR()
    {
        this.clear();
    }

    public void clear()
    {
        szERRMSG = string.Empty;
    }
}

// 1514
public class S_SESSIONGAMEDATA
{
    /// <summary>
    /// Payload bytes written as a single byte-array field. It stays null until the caller assigns
    /// it before send.
    /// </summary>
    public byte[] szDATA;

    public S_SESSIONGAMEDATA()
    {
        szDATA = null;
    }

    /// <summary>
    /// Writes szDATA through make_ByteArray as the entire body.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_ByteArray(bBuffer, szDATA);
        GameSocket.WritePacket((int)PK.S_SESSIONGAMEDATA, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_SESSIONGAMEDATA()
    {
        this.clear();
    }

    public void clear()
    {
        szDATA = null;
    }
}

/// <summary>
/// Reads the payload with get_ByteArray, the counterpart of the make_ByteArray call in
/// S_SESSIONGAMEDATA.send.
/// </summary>
public class R_SESSIONGAMEDATA
{
    public byte[] szDATA;
    public R_SESSIONGAMEDATA(ByteBuffer[] bBuffer)
    {
        szDATA = PKMAKER.get_ByteArray(bBuffer);
    }

    ~R_SESSIONGAMEDATA()
    {
        this.clear();
    }
    public void clear()
    {
        szDATA = null;
    }
}

public class R_SESSIONALLMESSAGE
{
    public string szERRMSG;
    public R_SESSIONALLMESSAGE(ByteBuffer[] bBuffer)
    {
        szERRMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_SESSIONALLMESSAGE()
    {
        this.clear();
    }

    public void clear()
    {
        szERRMSG = string.Empty;
    }
}

public class R_PLAYERINFOMOD
{
    public stSESSIONUSERINFO stUSER;

    public R_PLAYERINFOMOD(ByteBuffer[] bBuffer)
    {
        stUSER = new stSESSIONUSERINFO();
        stUSER.set(bBuffer);
    }

    /// <summary>
    /// Unlike R_OTHERPLAYERJOINED, collection here resets stUSER, so a record taken from stUSER and
    /// kept elsewhere is emptied when this object is finalized.
    /// </summary>
    ~R_PLAYERINFOMOD()
    {
        this.clear();
    }

    public void clear()
    {
        stUSER.clear();
    }
}

/// <summary>
/// Two long values, read in order: nHIMONEY, then nLOWMONEY.
/// </summary>
public class R_CURRENTJACKPOTPOINT
{
    public int nHIMONEY;
    public int nLOWMONEY;

    public R_CURRENTJACKPOTPOINT(ByteBuffer[] bBuffer)
    {
        nHIMONEY = PKMAKER.get_Long(bBuffer);
        nLOWMONEY = PKMAKER.get_Long(bBuffer);
    }

    ~R_CURRENTJACKPOTPOINT()
    {
        this.clear();
    }

    public void clear()
    {
        nHIMONEY = 0;
        nLOWMONEY = 0;
    }
}

// 1519
public class S_GAMESTART
{
    public S_GAMESTART()
    {
    }

    /// <summary>
    /// Sends an empty body, so the packet code alone carries the request.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        GameSocket.WritePacket((int)PK.S_GAMESTART, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_GAMESTART()
    {
        this.clear();
    }

    public void clear()
    {
    }
}

public class R_GAMESTART
{
    public int nGAMECNT;
    public int nSTATE;
    public string szSUNID;
    public List<stDIVIDCARD> lDIVIDUSERCARD;

    /// <summary>
    /// Reads the game count as a long, a state byte and an id string, then a counted list of
    /// stDIVIDCARD records. For a count of 4, four records are parsed in order and appended to a
    /// new list.
    /// </summary>
    public R_GAMESTART(ByteBuffer[] bBuffer)
    {
        nGAMECNT = PKMAKER.get_Long(bBuffer);
        nSTATE = PKMAKER.get_Byte(bBuffer);
        szSUNID = PKMAKER.get_String(bBuffer);
        int nCount = 0;
        lDIVIDUSERCARD = new List<stDIVIDCARD>();
        nCount = PKMAKER.get_Long(bBuffer);

        for (int i = 0; i < nCount; i++)
        {
            stDIVIDCARD stUserCard = new stDIVIDCARD();
            stUserCard.set(bBuffer);
            this.lDIVIDUSERCARD.Add(stUserCard);
        }
    }

    ~R_GAMESTART()
    {
        // A caller may still hold the dealt-card list or its records, so collection clears nothing.
    }

    /// <summary>
    /// Only an explicit call clears the records. It resets each stDIVIDCARD before emptying the
    /// list, so callers still holding those records see them reset.
    /// </summary>
    public void clear()
    {
        nGAMECNT = 0;
        nSTATE = 0;
        szSUNID = string.Empty;
        for (int i = 0; i < this.lDIVIDUSERCARD.Count; i++)
        {
            stDIVIDCARD stUserCard = this.lDIVIDUSERCARD[i];
            stUserCard.clear();
        }

        this.lDIVIDUSERCARD.Clear();
    }
}

/// <summary>
/// The body is one byte field, read into nINDEX.
/// </summary>
public class R_GAMESTARTERROR
{
    public int nINDEX;
    public R_GAMESTARTERROR(ByteBuffer[] bBuffer)
    {
        nINDEX = PKMAKER.get_Byte(bBuffer);
    }

    ~R_GAMESTARTERROR()
    {
        this.clear();
    }

    public void clear()
    {
        nINDEX = 0;
    }
}

public class R_MAKENORMALGAMEROOM
{
    /// <summary>
    /// The buffer is accepted, but nothing is read from it, so the packet's arrival is its only
    /// content.
    /// </summary>
    public R_MAKENORMALGAMEROOM(ByteBuffer[] bBuffer)
    {
    }

    ~R_MAKENORMALGAMEROOM()
    {
        this.clear();
    }

    public void clear()
    {
    }
}

// 1523
public class S_VIEWPEOPLECHANGE
{
    public string szID;
    public int nSERIAL;

    public S_VIEWPEOPLECHANGE()
    {
        szID = string.Empty;
        nSERIAL = 0;
    }

    /// <summary>
    /// Writes the id string and then the serial as a byte. R_VIEWPEOPLECHANGE reads the same two
    /// fields followed by an extra state byte.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(bBuffer, szID);
        PKMAKER.make_Byte(bBuffer, nSERIAL);
        GameSocket.WritePacket((int)PK.S_VIEWPEOPLECHANGE, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_VIEWPEOPLECHANGE()
    {
        this.clear();
    }

    public void clear()
    {
        szID = string.Empty;
        nSERIAL = 0;
    }
}

public class R_VIEWPEOPLECHANGE
{
    public string szID;
    public int nSERIAL;
    public int nSTATE;
    public R_VIEWPEOPLECHANGE(ByteBuffer[] bBuffer)
    {
        szID = PKMAKER.get_String(bBuffer);
        nSERIAL = PKMAKER.get_Byte(bBuffer);
        nSTATE = PKMAKER.get_Byte(bBuffer);
    }

    ~R_VIEWPEOPLECHANGE()
    {
        this.clear();
    }

    public void clear()
    {
        szID = string.Empty;
        nSERIAL = 0;
        nSTATE = 0;
    }
}

// 1525
public class S_SESSIONCHATMSG
{
    public string szCHATMSG;

    public S_SESSIONCHATMSG()
    {
        szCHATMSG = string.Empty;
    }

    /// <summary>
    /// The body is the chat string only. R_SESSIONCHATMSG reads an id string before its message
    /// string.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(bBuffer, szCHATMSG);
        GameSocket.WritePacket((int)PK.S_SESSIONCHATMSG, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_SESSIONCHATMSG()
    {
        this.clear();
    }

    public void clear()
    {
        szCHATMSG = string.Empty;
    }
}

public class R_SESSIONCHATMSG
{
    public string szID;
    public string szCHATMSG;

    public R_SESSIONCHATMSG(ByteBuffer[] bBuffer)
    {
        szID = PKMAKER.get_String(bBuffer);
        szCHATMSG = PKMAKER.get_String(bBuffer);
    }

    ~R_SESSIONCHATMSG()
    {
        this.clear();
    }

    public void clear()
    {
        szID = string.Empty;
        szCHATMSG = string.Empty;
    }
}

// 1527
public class S_GAMESINC
{
    public int nSTEP;

    public S_GAMESINC()
    {
        nSTEP = 0;
    }

    /// <summary>
    /// Sends nSTEP as a single byte field.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_Byte(bBuffer, nSTEP);
        GameSocket.WritePacket((int)PK.S_GAMESINC, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_GAMESINC()
    {
        this.clear();
    }

    public void clear()
    {
        nSTEP = 0;
    }
}

public class R_GAMESINC
{
    public int nSTEP;
    public int nTIME;

    /// <summary>
    /// Reads the step byte first, then nTIME as a long.
    /// </summary>
    public R_GAMESINC(ByteBuffer[] bBuffer)
    {
        nSTEP = PKMAKER.get_Byte(bBuffer);
        nTIME = PKMAKER.get_Long(bBuffer);
    }

    ~R_GAMESINC()
    {
        this.clear();
    }

    public void clear()
    {
        nSTEP = 0;
        nTIME = 0;
    }
}

public class R_GAMECHANGESINC
{
    public int nCHANGECT;
    public List<stCHANGEPEOPLE> lCHANGE;

    /// <summary>
    /// nCHANGECT is read as a separate byte and is not used as the list length, because the list
    /// carries its own get_Long count. For example, nCHANGECT 1 followed by a count of 2 still
    /// yields two stCHANGEPEOPLE entries.
    /// </summary>
    public R_GAMECHANGESINC(ByteBuffer[] bBuffer)
    {
        nCHANGECT = PKMAKER.get_Byte(bBuffer);
        int nCount = 0;
        lCHANGE = new List<stCHANGEPEOPLE>();

        nCount = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCount; i++)
        {
            stCHANGEPEOPLE stChange = new stCHANGEPEOPLE();
            stChange.set(bBuffer);
            this.lCHANGE.Add(stChange);
        }
    }

    ~R_GAMECHANGESINC()
    {
        this.clear();
    }

    /// <summary>
    /// Zeroes nCHANGECT, resets each stCHANGEPEOPLE, then empties the list. The finalizer also runs
    /// this.
    /// </summary>
    public void clear()
    {
        nCHANGECT = 0;
        for (int i = 0; i < this.lCHANGE.Count; i++)
        {
            stCHANGEPEOPLE stChange = this.lCHANGE[i];
            stChange.clear();
        }

        this.lCHANGE.Clear();
    }
}

// 1530
public class S_GAMECHANGESINC
{
    public string szUSERID;
    public int nUSERSERIAL;

    public S_GAMECHANGESINC()
    {
        szUSERID = string.Empty;
        nUSERSERIAL = 0;
    }

    /// <summary>
    /// The body has the same layout as one stCHANGEPEOPLE record: the id string, then the serial as
    /// a byte.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(bBuffer, this.szUSERID);
        PKMAKER.make_Byte(bBuffer, this.nUSERSERIAL);
        GameSocket.WritePacket((int)PK.S_GAMECHANGESINC, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_GAMECHANGESINC()
    {
        this.clear();
    }

    public void clear()
    {
        szUSERID = string.Empty;
        nUSERSERIAL = 0;
    }
}

/// <summary>
/// The body is one byte field, read into nINDEX.
/// </summary>
public class R_GAMECHANGESINCALL
{
    public int nINDEX;
    public R_GAMECHANGESINCALL(ByteBuffer[] bBuffer)
    {
        nINDEX = PKMAKER.get_Byte(bBuffer);
    }

    ~R_GAMECHANGESINCALL()
    {
        this.clear();
    }

    public void clear()
    {
        nINDEX = 0;
    }
}

// 1532
public class S_AUTOJOKBO
{
    public string szUSERID;
    public int nOVER;

    public S_AUTOJOKBO()
    {
        szUSERID = string.Empty;
        nOVER = 0;
    }

    /// <summary>
    /// Writes the id string, then nOVER as a byte.
    /// </summary>
    public void send()
    {
        ByteBuffer bBuffer = new ByteBuffer();
        PKMAKER.make_String(bBuffer, szUSERID);
        PKMAKER.make_Byte(bBuffer, this.nOVER);
        GameSocket.WritePacket((int)PK.S_AUTOJOKBO, bBuffer.array(), bBuffer._nAddPos);
    }


    ~S_AUTOJOKBO()
    {
        this.clear();
    }

    public void clear()
    {
        szUSERID = string.Empty;
        nOVER = 0;
    }
}
