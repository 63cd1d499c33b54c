/*
 * Defines the records that are read from and written to network packets, plus their fixed wire
 * layouts. Every class follows the same pattern: the constructor sets defaults, set pulls each
 * field from a ByteBuffer array through PKMAKER get_ calls, get pushes the same fields into one
 * ByteBuffer through matching make_ calls, and clear restores the constructor defaults. Successive
 * get_ calls on the same argument must yield successive fields, so the order of calls inside set
 * and get is the layout itself. Composite records such as stINFO_USERINFO, stINFO_FRIENDINFO,
 * stINFO_BLOCKFRIEND and stINFO_MESSAGE call their nested records' set, get and clear in sequence.
 * Their layout is therefore the concatenation of the nested layouts, followed by their own
 * trailing fields.
 */
using System.Net.NetworkInformation;
using UnityEngine;

/// <summary>
/// User option record with one string among flag ints. The string sits between the first two flags
/// and the remaining four, so a flag read after it is correct only if get_String consumes exactly
/// what make_String wrote.
/// </summary>
public class stINFO_USEROPTION
{
    public int      nRECMSG;                        // 메세지 수신 여 <- 0:"on" 1:"off"
    public int      nRECINVITEFRIEND;               // 초대받기 여   <- 0:"on" 1:"off"
    public string   szSTATUSMSG;                    // 상태메시지
    public int      nAUTOSYNCADDRESS;
    public int      nISCONFIRMPHONNUM;              // 핸드폰 인증 여부
    public int      nISINTEGONGAMEID;
    public int      nISSYNCADDRESS;
    //-----------------------------------------------------------------
    public stINFO_USEROPTION()
    {
        // These defaults are repeated field for field in clear. When a field is added, update the
        // constructor, set, get and clear together, or one path will leave it stale.
        nRECMSG				        =	0;
        nRECINVITEFRIEND		    =	0;
        szSTATUSMSG				    =   string.Empty;
        nAUTOSYNCADDRESS            =   0;
        nISCONFIRMPHONNUM           =   0;
        nISINTEGONGAMEID		    =	0;
        nISSYNCADDRESS			    =	0;
    }
    //-----------------------------------------------------------------
    ~stINFO_USEROPTION()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The read order here must equal the write order in get and the peer's layout. For
        // example, moving the szSTATUSMSG read above nRECMSG would make the string read consume
        // the flag bytes and shift every later field.
        nRECMSG				        =	PKMAKER.get_Byte( bBuffer );
        nRECINVITEFRIEND	        =	PKMAKER.get_Byte( bBuffer );
        szSTATUSMSG			        =	PKMAKER.get_String( bBuffer );
        nAUTOSYNCADDRESS            =   PKMAKER.get_Byte( bBuffer );
        nISCONFIRMPHONNUM           =   PKMAKER.get_Byte( bBuffer );
        nISINTEGONGAMEID	        =	PKMAKER.get_Byte( bBuffer );
        nISSYNCADDRESS		        =	PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer ) 
    {
        // get takes a single ByteBuffer while set takes a ByteBuffer array. Each one passes its
        // argument straight to the matching PKMAKER call, so callers must supply the shape that
        // PKMAKER expects on each side.
        PKMAKER.make_Byte( bBuffer, nRECMSG				        );
        PKMAKER.make_Byte( bBuffer, nRECINVITEFRIEND	        );
        // The status message is written in the third slot, between nRECINVITEFRIEND and
        // nAUTOSYNCADDRESS, matching where set reads it.
        PKMAKER.make_String( bBuffer, szSTATUSMSG		        );
        PKMAKER.make_Byte( bBuffer, nAUTOSYNCADDRESS            );
        PKMAKER.make_Byte( bBuffer, nISCONFIRMPHONNUM           );
        PKMAKER.make_Byte( bBuffer, nISINTEGONGAMEID	        );
        PKMAKER.make_Byte( bBuffer, nISSYNCADDRESS		        );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // This resets to exactly the constructor values, so a pooled instance looks freshly built.
        // A cleared instance serialises as six zero flags and an empty string.
        nRECMSG				        =	0;
        nRECINVITEFRIEND		    =	0;
        szSTATUSMSG				    =   string.Empty;
        nAUTOSYNCADDRESS            =   0;
        nISCONFIRMPHONNUM           =   0;
        nISINTEGONGAMEID		    =	0;
        nISSYNCADDRESS			    =	0;
    }
}
/// <summary>
/// Date and time record whose six components are each carried through the Byte calls, ordered from
/// year down to second.
/// </summary>
public class stINFO_DATE
{
    public int       nYEAR;
    public int       nMONTH;
    public int       nDAY;
    public int       nHOUR;
    public int       nMIN;
    public int       nSEC;
    //-----------------------------------------------------------------
    public stINFO_DATE()
    {
        nYEAR               = 0;
        nMONTH              = 0;
        nDAY                = 0; 
        nHOUR               = 0; 
        nMIN                = 0;
        nSEC                = 0;
    }
    //-----------------------------------------------------------------
    ~stINFO_DATE()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // nYEAR goes through the same get_Byte call as the small components. Whatever range that
        // call carries bounds the year too, and declaring the field as int does not widen it on
        // the wire.
        nYEAR           =   PKMAKER.get_Byte( bBuffer );
        nMONTH          =   PKMAKER.get_Byte( bBuffer );
        nDAY            =   PKMAKER.get_Byte( bBuffer );
        nHOUR           =   PKMAKER.get_Byte( bBuffer );
        nMIN            =   PKMAKER.get_Byte( bBuffer );
        nSEC            =   PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // Components are written year, month, day, hour, minute, second, the same order set reads
        // them.
        PKMAKER.make_Byte( bBuffer, nYEAR               );
        PKMAKER.make_Byte( bBuffer, nMONTH              );
        PKMAKER.make_Byte( bBuffer, nDAY                );
        PKMAKER.make_Byte( bBuffer, nHOUR               );
        PKMAKER.make_Byte( bBuffer, nMIN                );
        PKMAKER.make_Byte( bBuffer, nSEC                );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        nYEAR               = 0;
        nMONTH              = 0;
        nDAY                = 0; 
        nHOUR               = 0; 
        nMIN                = 0;
        nSEC                = 0;
    }
}
/// <summary>
/// Full user profile record that mixes strings, Byte values and Long values. It is the first nested
/// record inside stINFO_USERINFO, so its layout starts that composite packet.
/// </summary>
public class stINFO_PROFILEINFO
{
    /// <summary>
    /// szID is the first field on the wire, ahead of the nickname, in both set and get.
    /// </summary>
    public string   szID;
    public string   szNICK;                         // 닉네임   <PROFILE>
    public int      nSEX;                           // 성별     <PROFILE>
    public int      nLEVEL;                         // 레벨     <PROFILE>
    public string   szPHOTO;                        // 사진     <PROFILE>
    /// <summary>
    /// Each half of the pair has its own Long call, H before L. Nothing in this class combines
    /// them, so any caller that merges the two must keep that pairing and order.
    /// </summary>
    public int      nGAMEMONEY_H;
    public int      nGAMEMONEY_L;
    /// <summary>
    /// The coin pair follows the same H-then-L rule as the game money pair and comes directly after
    /// it on the wire.
    /// </summary>
    public int      nCOIN_H;
    public int      nCOIN_L;
    public string   szSTATUSMSG;
    public int      nLIKECNT;
    public int      nAUTHPHONE;                     // 핸드폰 인증 여부
    //-----------------------------------------------------------------
    public stINFO_PROFILEINFO()
    {
        // Strings start empty rather than null, so get can write a fresh instance without any
        // string field needing assignment first.
        szID                    =   string.Empty;
        szNICK                  =   string.Empty;   // 닉네임   <PROFILE>
        nSEX                    =   0;              // 성별     <PROFILE>
        nLEVEL                  =   0;              // 레벨     <PROFILE>
        szPHOTO                 =   string.Empty;   // 사진     <PROFILE>
        nGAMEMONEY_H            =   0;
        nGAMEMONEY_L            =   0;
        nCOIN_H                 =   0;
        nCOIN_L                 =   0;
        szSTATUSMSG             =   string.Empty;
        nLIKECNT                =   0;
        nAUTHPHONE              =   0;              // 핸드폰 인증 여부
    }
    //-----------------------------------------------------------------
    ~stINFO_PROFILEINFO()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The two identity strings, szID and szNICK, are read back to back before the sex and
        // level bytes.
        szID                    =   PKMAKER.get_String( bBuffer );
        szNICK                  =   PKMAKER.get_String( bBuffer );  // 닉네임   <PROFILE>
        nSEX                    =   PKMAKER.get_Byte( bBuffer );    // 성별     <PROFILE>
        nLEVEL                  =   PKMAKER.get_Byte( bBuffer );    // 레벨     <PROFILE>
        szPHOTO                 =   PKMAKER.get_String( bBuffer );  // 사진     <PROFILE>
        // Four Long reads run in a row: money H, money L, coin H, coin L. Swapping any two would
        // silently exchange values, because all four have the same wire type.
        nGAMEMONEY_H            =   PKMAKER.get_Long( bBuffer );
        nGAMEMONEY_L            =   PKMAKER.get_Long( bBuffer );
        nCOIN_H                 =   PKMAKER.get_Long( bBuffer );
        nCOIN_L                 =   PKMAKER.get_Long( bBuffer );
        // The status string sits between the coin pair and the like count, so nLIKECNT is read
        // correctly only after the full string is consumed.
        szSTATUSMSG             =   PKMAKER.get_String( bBuffer );
        nLIKECNT                =   PKMAKER.get_Long( bBuffer );
        // nAUTHPHONE is the last field of this record. In stINFO_USERINFO the next bytes belong to
        // stINFO_USERRECORD.
        nAUTHPHONE              =   PKMAKER.get_Byte( bBuffer );    // 핸드폰 인증 여부
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set exactly. Every make_ call here pairs with the get_ call at
        // the same position there.
        PKMAKER.make_String( bBuffer, szID          );
        PKMAKER.make_String( bBuffer, szNICK        );  // 닉네임   <PROFILE>
        PKMAKER.make_Byte( bBuffer, nSEX            );  // 성별     <PROFILE>
        PKMAKER.make_Byte( bBuffer, nLEVEL          );  // 레벨     <PROFILE>
        PKMAKER.make_String( bBuffer, szPHOTO       );  // 사진     <PROFILE>
        PKMAKER.make_Long( bBuffer, nGAMEMONEY_H    );
        PKMAKER.make_Long( bBuffer, nGAMEMONEY_L    );
        PKMAKER.make_Long( bBuffer, nCOIN_H         );
        PKMAKER.make_Long( bBuffer, nCOIN_L         );
        PKMAKER.make_String( bBuffer, szSTATUSMSG   );
        PKMAKER.make_Long( bBuffer, nLIKECNT        );
        PKMAKER.make_Byte( bBuffer, nAUTHPHONE      );  // 핸드폰 인증 여부
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Restores the constructor defaults, leaving all four strings empty and all numbers zero.
        szID                    =   string.Empty;
        szNICK                  =   string.Empty;   // 닉네임   <PROFILE>
        nSEX                    =   0;              // 성별     <PROFILE>
        nLEVEL                  =   0;              // 레벨     <PROFILE>
        szPHOTO                 =   string.Empty;   // 사진     <PROFILE>
        nGAMEMONEY_H            =   0;
        nGAMEMONEY_L            =   0;
        nCOIN_H                 =   0;
        nCOIN_L                 =   0;
        szSTATUSMSG             =   string.Empty;
        nLIKECNT                =   0;
        nAUTHPHONE              =   0;              // 핸드폰 인증 여부
    }
}
/// <summary>
/// Play record made only of int fields, each carried with the Long calls. The order is game count,
/// best score pair, then current score pair.
/// </summary>
public class stINFO_USERRECORD
{

    public int      nGAMECNT;
    public int      nBESTSCORE_H;
    public int      nBESTSCORE_L;
    public int      nCURSCORE_H;
    public int      nCURSCORE_L;
    //-----------------------------------------------------------------
    public stINFO_USERRECORD()
    {
        nGAMECNT            =   0;
        nBESTSCORE_H        =   0;
        nBESTSCORE_L        =   0;
        nCURSCORE_H         =   0;
        nCURSCORE_L         =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_USERRECORD()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // Both score pairs are read H before L. Nothing here joins a pair into one number.
        nGAMECNT            =   PKMAKER.get_Long( bBuffer );
        nBESTSCORE_H        =   PKMAKER.get_Long( bBuffer );
        nBESTSCORE_L        =   PKMAKER.get_Long( bBuffer );
        nCURSCORE_H         =   PKMAKER.get_Long( bBuffer );
        nCURSCORE_L         =   PKMAKER.get_Long( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order matches set: game count first, then the best pair, then the current
        // pair.
        PKMAKER.make_Long( bBuffer, nGAMECNT        );
        PKMAKER.make_Long( bBuffer, nBESTSCORE_H    );
        PKMAKER.make_Long( bBuffer, nBESTSCORE_L    );
        PKMAKER.make_Long( bBuffer, nCURSCORE_H     );
        PKMAKER.make_Long( bBuffer, nCURSCORE_L     );
        
    }
    //-----------------------------------------------------------------
    public void clear()
    {

        // Zeroes all five counters, the same as the constructor.
        nGAMECNT            =   0;
        nBESTSCORE_H        =   0;
        nBESTSCORE_L        =   0;
        nCURSCORE_H         =   0;
        nCURSCORE_L         =   0;
    }
}
/// <summary>
/// Connection state record embedded in both stINFO_USERINFO and stINFO_FRIENDINFO. Changing its
/// field order changes the layout of both composites.
/// </summary>
public class stINFO_CONNECTINFO
{
    /// <summary>
    /// The last connection time is kept as text on the wire, not as a stINFO_DATE.
    /// </summary>
    public string   szLASTCONNECT;
    public string   szLASTGAMECODE;
    public int      nISCONNECTED;
    public string   szCURGAMECODE;
    public string   szCURCHANNEL;
    public int      nCURCHNO;
    public int      nCURROOMNO;
    //-----------------------------------------------------------------
    public stINFO_CONNECTINFO()
    {
        // Four strings default to empty and three numbers default to zero, matching clear.
        szLASTCONNECT               =   string.Empty;
        szLASTGAMECODE              =   string.Empty;
        nISCONNECTED                =   0;
        szCURGAMECODE               =   string.Empty;
        szCURCHANNEL                =   string.Empty;
        nCURCHNO                    =   0;
        nCURROOMNO                  =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_CONNECTINFO()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        szLASTCONNECT               =   PKMAKER.get_String( bBuffer );
        szLASTGAMECODE              =   PKMAKER.get_String( bBuffer );
        // A single Byte value sits between two string groups. It is the only Byte field in this
        // record, and the two numbers after the strings use Long.
        nISCONNECTED                =   PKMAKER.get_Byte( bBuffer );
        szCURGAMECODE               =   PKMAKER.get_String( bBuffer );
        szCURCHANNEL                =   PKMAKER.get_String( bBuffer );
        // The channel number and room number are read as Long values after both current-game
        // strings.
        nCURCHNO                    =   PKMAKER.get_Long( bBuffer );
        nCURROOMNO                  =   PKMAKER.get_Long( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set: two strings, the connected byte, two strings, then two Long
        // values.
        PKMAKER.make_String( bBuffer, szLASTCONNECT     );
        PKMAKER.make_String( bBuffer, szLASTGAMECODE    );
        PKMAKER.make_Byte( bBuffer, nISCONNECTED        );
        PKMAKER.make_String( bBuffer, szCURGAMECODE     );
        PKMAKER.make_String( bBuffer, szCURCHANNEL      );
        PKMAKER.make_Long( bBuffer, nCURCHNO            );
        PKMAKER.make_Long( bBuffer, nCURROOMNO          );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Same values as the constructor, so an instance cleared while embedded in a composite
        // matches a freshly built one.
        szLASTCONNECT               =   string.Empty;
        szLASTGAMECODE              =   string.Empty;
        nISCONNECTED                =   0;
        szCURGAMECODE               =   string.Empty;
        szCURCHANNEL                =   string.Empty;
        nCURCHNO                    =   0;
        nCURROOMNO                  =   0;
    }

}

/// <summary>
/// Composite user record: a profile, a play record and connection info, followed by one trailing
/// byte.
/// </summary>
public class stINFO_USERINFO
{
    /// <summary>
    /// The nested instances are created once in the constructor, and set and clear mutate them in
    /// place. References to them obtained earlier stay valid across set and clear.
    /// </summary>
    public stINFO_PROFILEINFO   stPROFILE;
    public stINFO_USERRECORD    stRECORD;
    public stINFO_CONNECTINFO   stCONNECTINFO;
    public int                  nISFRIEND;
    //-----------------------------------------------------------------
    public stINFO_USERINFO()
    {
        // Allocating the nested records here lets set, get and clear call into them straight away
        // without null checks.
        stPROFILE               =   new stINFO_PROFILEINFO();
        stRECORD                =   new stINFO_USERRECORD();
        stCONNECTINFO           =   new stINFO_CONNECTINFO();
        nISFRIEND               =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_USERINFO()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // Each nested set receives the same buffer array and continues from where the previous one
        // stopped. The order profile, record, connect info, then the friend byte defines the
        // composite layout.
        stPROFILE.set( bBuffer );
        stRECORD.set( bBuffer );
        stCONNECTINFO.set( bBuffer );
        nISFRIEND           = PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer  bBuffer )
    {
        // Writing delegates in the same order as set, and the composite's own byte goes last.
        stPROFILE.get( bBuffer );
        stRECORD.get( bBuffer );
        stCONNECTINFO.get( bBuffer );
        PKMAKER.make_Byte( bBuffer, nISFRIEND );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // clear resets the nested records in place rather than replacing them, keeping object
        // identity for callers.
        stPROFILE.clear();
        stRECORD.clear();
        stCONNECTINFO.clear();
        nISFRIEND           =   0;
    }
}
/// <summary>
/// Photo entry made of a path or name string followed by two Byte flags.
/// </summary>
public class stINFO_PHOTOINFO
{
    public string   szPHOTO;
    public int      nUSE;                                   // 사용여부     0:"불가능" 1:"가능"
    public int      nWAITSTATE;                             // 사용가능한 사진에 대한 대기여부  0:"Normal" 1:"Waiting"
    //-----------------------------------------------------------------
    public stINFO_PHOTOINFO()
    {
        szPHOTO             =   string.Empty;
        nUSE                =   0;
        nWAITSTATE          =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_PHOTOINFO()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The string is read first and both flags follow it, the same order get writes them.
        szPHOTO             =   PKMAKER.get_String( bBuffer );
        nUSE                =   PKMAKER.get_Byte( bBuffer );
        nWAITSTATE          =   PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order is string, nUSE, nWAITSTATE.
        PKMAKER.make_String( bBuffer, szPHOTO   );
        PKMAKER.make_Byte( bBuffer,nUSE         );
        PKMAKER.make_Byte( bBuffer, nWAITSTATE  );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        szPHOTO             =   string.Empty;
        nUSE                =   0;
        nWAITSTATE          =   0;
    }
}
/// <summary>
/// News entry whose content travels as a raw byte array decoded as UTF-8, while its title, dates
/// and URLs use the string calls.
/// </summary>
public class stINFO_NEWS
{
    public int      nNEWSTYPE;                              // 0:"일반뉴스" 1: "긴급뉴스"
    //-----------------------------------------------------------------
    public int      nHNEWSIDX;
    public int      nLNEWIDX;                               // 뉴스 고유 번호
    public string   szNEWSTITLE;                            // 뉴스 제목
    public string   szSTARTDATE;                            // 게시 시작일
    public string   szENDDATE;                              // 게시 종료일
    public string   szNEWSCONTENT;                          // 뉴스내용
    public string   szNEWSIMGURL;                           // 뉴스이미지의 URL
    public string   szNEWSLINKURL;                          // 뉴스홈페이지 링크의 URL
    //-----------------------------------------------------------------
    public stINFO_NEWS()
    {
        // Every string except szNEWSCONTENT starts empty. The content starts null, which matters
        // for get.
        nNEWSTYPE       =   0;
        nHNEWSIDX       =   0;
        nLNEWIDX        =   0;
        szNEWSTITLE     =   string.Empty;
        szSTARTDATE     =   string.Empty;
        szENDDATE       =   string.Empty;
        // A null content here means get cannot run until szNEWSCONTENT is assigned, because
        // Encoding.UTF8.GetBytes(string) throws ArgumentNullException on null.
        szNEWSCONTENT   =   null;
        szNEWSIMGURL    =   string.Empty;
        szNEWSLINKURL   =   string.Empty;
    }
    //-----------------------------------------------------------------
    ~stINFO_NEWS()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        nNEWSTYPE       =   PKMAKER.get_Byte( bBuffer );
        // The two index halves are read as separate Long values, H first, after the type byte.
        nHNEWSIDX       =   PKMAKER.get_Long( bBuffer );
        nLNEWIDX        =   PKMAKER.get_Long( bBuffer );
        szNEWSTITLE     =   PKMAKER.get_String( bBuffer );
        szSTARTDATE     =   PKMAKER.get_String( bBuffer );
        szENDDATE       =   PKMAKER.get_String( bBuffer );
        // The content is taken as a byte array and decoded as UTF-8 rather than through
        // get_String. For example, the bytes 0x48 0x69 become the two-character text "Hi".
        szNEWSCONTENT   =   System.Text.Encoding.UTF8.GetString( PKMAKER.get_ByteArray( bBuffer ) );
        szNEWSIMGURL    =   PKMAKER.get_String( bBuffer );
        szNEWSLINKURL   =   PKMAKER.get_String( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The type byte leads the record on the wire, before the index pair.
        PKMAKER.make_Byte( bBuffer, nNEWSTYPE );
        PKMAKER.make_Long( bBuffer, nHNEWSIDX );
        PKMAKER.make_Long( bBuffer, nLNEWIDX );
        PKMAKER.make_String( bBuffer, szNEWSTITLE );
        PKMAKER.make_String( bBuffer, szSTARTDATE );
        PKMAKER.make_String( bBuffer, szENDDATE );
        // The content is encoded to UTF-8 bytes before it is written. For example, "Hi" becomes
        // the two bytes 0x48 0x69, which set decodes back to the same text. szNEWSCONTENT must be
        // non-null at this point.
        PKMAKER.make_ByteArray( bBuffer, System.Text.Encoding.UTF8.GetBytes( szNEWSCONTENT ) );
        PKMAKER.make_String( bBuffer, szNEWSIMGURL );
        PKMAKER.make_String( bBuffer, szNEWSLINKURL );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Resets to the constructor state, including the null content.
        nNEWSTYPE       =   0;
        nHNEWSIDX       =   0;
        nLNEWIDX        =   0;
        szNEWSTITLE     =   string.Empty;
        szSTARTDATE     =   string.Empty;
        szENDDATE       =   string.Empty;
        // After clear the content is null again, so the precondition on get applies once more
        // until set or the caller fills it.
        szNEWSCONTENT   =   null;
        szNEWSIMGURL    =   string.Empty;
        szNEWSLINKURL   =   string.Empty;

    }
}
/// <summary>
/// Shop item record: a code string, a cash value, a gold pair, and a trailing type byte.
/// </summary>
public class stINFO_GAMEITEM
{
    public string   szCODE;
    public int      nONCASH;
    /// <summary>
    /// The gold pair is read and written H before L as two separate Long values. This class does
    /// not combine them.
    /// </summary>
    public int      nHGOLD;
    public int      nLGOLD;
    public int      nITEMTYPE;                              // 0:"LIFE", 1:"BONUSTIME", 2:"TARGETTIMEUP", 3:"ADDONESIDE", 4:"CASH", 5:"GIFTICON"
    //-----------------------------------------------------------------
    public stINFO_GAMEITEM()
    {
        szCODE      =   string.Empty;
        nONCASH     =   0;
        nHGOLD      =   0;
        nLGOLD      =   0;
        nITEMTYPE   =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_GAMEITEM()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The code string comes first, and the three Long values follow in the order cash, gold H,
        // gold L.
        szCODE      =   PKMAKER.get_String( bBuffer );
        nONCASH     =   PKMAKER.get_Long( bBuffer );
        nHGOLD      =   PKMAKER.get_Long( bBuffer );
        nLGOLD      =   PKMAKER.get_Long( bBuffer );
        // The item type is the only Byte field and closes the record.
        nITEMTYPE   =   PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set, with the type byte last.
        PKMAKER.make_String( bBuffer, szCODE );
        PKMAKER.make_Long( bBuffer, nONCASH );
        PKMAKER.make_Long( bBuffer, nHGOLD );
        PKMAKER.make_Long( bBuffer, nLGOLD );
        PKMAKER.make_Byte( bBuffer, nITEMTYPE );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Resets to an empty code and zero prices and type, the same as the constructor.
        szCODE      =   string.Empty;
        nONCASH     =   0;
        nHGOLD      =   0;
        nLGOLD      =   0;
        nITEMTYPE   =   0;
    }
}
/// <summary>
/// Puzzle shop item; same leading price layout as stINFO_GAMEITEM, followed by display strings and
/// then the type byte.
/// </summary>
public class stINFO_CASUALGAMEITEM
{
    public string   szCODE;
    public int      nONCASH;
    public int      nHGOLD;
    public int      nLGOLD;
    /// <summary>
    /// The three display strings come between the gold pair and the type byte. Because of that,
    /// stINFO_GAMEITEM's set cannot parse this record even though the first four fields line up.
    /// </summary>
    public string   szIMGURL;
    public string   szITEMNAME;
    public string   szITEMINFO;
    public int      nITEMTYPE;          //_A_ITEM,	_B_ITEM
    //-----------------------------------------------------------------
    public stINFO_CASUALGAMEITEM()
    {
        // Defaults match clear: four empty strings and four zero ints.
        szCODE          =   string.Empty;
        nONCASH         =   0;
        nHGOLD          =   0;
        nLGOLD          =   0;
        szIMGURL        =   string.Empty;
        szITEMNAME      =   string.Empty;
        szITEMINFO      =   string.Empty;
        nITEMTYPE       =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_CASUALGAMEITEM()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The first four reads match stINFO_GAMEITEM's layout field for field.
        szCODE          =   PKMAKER.get_String( bBuffer );
        nONCASH         =   PKMAKER.get_Long( bBuffer );
        nHGOLD          =   PKMAKER.get_Long( bBuffer );
        nLGOLD          =   PKMAKER.get_Long( bBuffer );
        // The image URL, item name and item info strings are read in that order before the final
        // type byte.
        szIMGURL        =   PKMAKER.get_String( bBuffer );
        szITEMNAME      =   PKMAKER.get_String( bBuffer );
        szITEMINFO      =   PKMAKER.get_String( bBuffer );
        nITEMTYPE       =   PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order matches set, so the record round-trips through get and then set
        // unchanged.
        PKMAKER.make_String( bBuffer, szCODE );
        PKMAKER.make_Long( bBuffer, nONCASH );
        PKMAKER.make_Long( bBuffer, nHGOLD );
        PKMAKER.make_Long( bBuffer, nLGOLD );
        PKMAKER.make_String( bBuffer, szIMGURL );
        PKMAKER.make_String( bBuffer, szITEMNAME );
        PKMAKER.make_String( bBuffer, szITEMINFO );
        PKMAKER.make_Byte( bBuffer, nITEMTYPE );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Restores all eight fields to the constructor values.
        szCODE          =   string.Empty;
        nONCASH         =   0;
        nHGOLD          =   0;
        nLGOLD          =   0;
        szIMGURL        =   string.Empty;
        szITEMNAME      =   string.Empty;
        szITEMINFO      =   string.Empty;
        nITEMTYPE       =   0;
    }
}
/// <summary>
/// SMS cash offer record: two leading strings, four Long values, and two trailing strings.
/// </summary>
public class stINFO_SMSONCASH
{
    public string   szSMSNUM;
    public string   szSMSTEXT;
    public int      nSALEVALUE;
    public int      nONCASH;
    public int      nHEARTVALUE;
    public int      nCOINVALUE;
    public string   szHEARTMSG;
    public string   szCOINMSG;
        //-----------------------------------------------------------------
    public stINFO_SMSONCASH()
    {
        // All strings start empty, so get can run on a fresh instance.
        szSMSNUM    =   string.Empty;
        szSMSTEXT   =   string.Empty;
        nSALEVALUE  =   0;
        nONCASH     =   0;
        nHEARTVALUE =   0;
        nCOINVALUE  =   0;
        szHEARTMSG  =   string.Empty;
        szCOINMSG   =   string.Empty;
    }
    //-----------------------------------------------------------------
    ~stINFO_SMSONCASH()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The number string is read before the text string.
        szSMSNUM    =   PKMAKER.get_String( bBuffer );
        szSMSTEXT   =   PKMAKER.get_String( bBuffer );
        // Four Long reads run in a row. Their order (sale, cash, heart, coin) must match the
        // sender, because the wire gives no other way to tell them apart.
        nSALEVALUE  =   PKMAKER.get_Long( bBuffer );
        nONCASH     =   PKMAKER.get_Long( bBuffer );
        nHEARTVALUE =   PKMAKER.get_Long( bBuffer );
        nCOINVALUE  =   PKMAKER.get_Long( bBuffer );
        // The two message strings come last, heart before coin, the same order as the two value
        // fields before them.
        szHEARTMSG  =   PKMAKER.get_String( bBuffer );
        szCOINMSG   =   PKMAKER.get_String( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set field for field.
        PKMAKER.make_String( bBuffer, szSMSNUM  );
        PKMAKER.make_String( bBuffer, szSMSTEXT );
        PKMAKER.make_Long( bBuffer, nSALEVALUE  );
        PKMAKER.make_Long( bBuffer, nONCASH     );
        PKMAKER.make_Long( bBuffer, nHEARTVALUE );
        PKMAKER.make_Long( bBuffer, nCOINVALUE  );
        PKMAKER.make_String( bBuffer, szHEARTMSG );
        PKMAKER.make_String( bBuffer, szCOINMSG  );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Same reset values as the constructor.
        szSMSNUM    =   string.Empty;
        szSMSTEXT   =   string.Empty;
        nSALEVALUE  =   0;
        nONCASH     =   0;
        nHEARTVALUE =   0;
        nCOINVALUE  =   0;
        szHEARTMSG  =   string.Empty;
        szCOINMSG   =   string.Empty;
    }
}
/// <summary>
/// Short profile used inside the friend, block and message records.
/// </summary>
public class stINFO_LISTPROFILE
{
    public string   szID;
    public string   szNICK;
    public string   szPHOTO;
    public int      nSEX;
    public int      nAUTHPHONE;
    //-----------------------------------------------------------------
    public stINFO_LISTPROFILE()
    {
        szID            = string.Empty;
        szNICK          = string.Empty;
        szPHOTO         = string.Empty;
        nSEX            = 0;
        nAUTHPHONE      = 0;
    }
    //-----------------------------------------------------------------
    ~stINFO_LISTPROFILE()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The order is ID, NICK, PHOTO, SEX, AUTHPHONE. This differs from stINFO_PROFILEINFO,
        // where sex and level sit between nickname and photo, so the two records cannot read each
        // other's bytes.
        szID            = PKMAKER.get_String( bBuffer );
        szNICK          = PKMAKER.get_String( bBuffer );
        szPHOTO         = PKMAKER.get_String( bBuffer );
        nSEX            = PKMAKER.get_Byte( bBuffer );
        nAUTHPHONE      = PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The three strings are written first and the two Byte values after, matching set.
        PKMAKER.make_String( bBuffer, szID );
        PKMAKER.make_String( bBuffer, szNICK );
        PKMAKER.make_String( bBuffer, szPHOTO );
        PKMAKER.make_Byte( bBuffer, nSEX );
        PKMAKER.make_Byte( bBuffer, nAUTHPHONE );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Clearing this record also clears the profile embedded in any composite that holds it.
        szID            = string.Empty;
        szNICK          = string.Empty;
        szPHOTO         = string.Empty;
        nSEX            = 0;
        nAUTHPHONE      = 0;
    }
}
/// <summary>
/// Three Byte flags that mark the friend's source, in the order phone, Facebook, in-game.
/// </summary>
public class stINFO_FRIENDTYPE
{
    public int      nISPHONE;
    public int      nISFACEBOOK;
    public int      nISONGAME;
    //-----------------------------------------------------------------
    public stINFO_FRIENDTYPE()
    {
        nISPHONE        =   0;
        nISFACEBOOK     =   0;
        nISONGAME       =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_FRIENDTYPE()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // Fixed order of three Byte reads, with no strings, so this record always consumes exactly
        // three Byte fields.
        nISPHONE        = PKMAKER.get_Byte( bBuffer );
        nISFACEBOOK     = PKMAKER.get_Byte( bBuffer );
        nISONGAME       = PKMAKER.get_Byte( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        PKMAKER.make_Byte( bBuffer, nISPHONE    );
        PKMAKER.make_Byte( bBuffer, nISFACEBOOK );
        PKMAKER.make_Byte( bBuffer, nISONGAME   );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        nISPHONE        =   0;
        nISFACEBOOK     =   0;
        nISONGAME       =   0;
    }
}
/// <summary>
/// Composite friend entry: short profile, connection state, friend type flags, then two strings.
/// </summary>
public class stINFO_FRIENDINFO
{
    public stINFO_LISTPROFILE   stFRIENDPROFILE;
    public stINFO_CONNECTINFO   stCONNECTINFO;
    public stINFO_FRIENDTYPE    stTYPE;                     
    public string               szPHONENUM;
    public string               szSTATUSMSG;                // <현재 온라인에 있는 친구>에서만 적용된다...
    //-----------------------------------------------------------------
    public stINFO_FRIENDINFO()
    {
        // Nested records are built once here and reused by set and clear.
        stFRIENDPROFILE         = new stINFO_LISTPROFILE();
        stCONNECTINFO           = new stINFO_CONNECTINFO();
        stTYPE                  = new stINFO_FRIENDTYPE();
        szPHONENUM              = string.Empty;                
        szSTATUSMSG             = string.Empty;
    }
    //-----------------------------------------------------------------
    ~stINFO_FRIENDINFO()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // Nested records are read in the order profile, connect info, type flags, and share one
        // buffer array. The two strings follow the last type flag.
        stFRIENDPROFILE.set( bBuffer );
        stCONNECTINFO.set( bBuffer );
        stTYPE.set( bBuffer );
        // The phone number comes before the status message on the wire.
        szPHONENUM              = PKMAKER.get_String( bBuffer );
        szSTATUSMSG             = PKMAKER.get_String( bBuffer );  
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // Writing follows the same nested order as set.
        stFRIENDPROFILE.get( bBuffer );
        stCONNECTINFO.get( bBuffer );
        stTYPE.get( bBuffer );
        PKMAKER.make_String( bBuffer, szPHONENUM );
        PKMAKER.make_String( bBuffer, szSTATUSMSG );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Nested clears keep the same instances and reset their contents.
        stFRIENDPROFILE.clear();
        stCONNECTINFO.clear();
        stTYPE.clear();
        szPHONENUM              = string.Empty;
        szSTATUSMSG             = string.Empty;  
    }
}
/// <summary>
/// Blocked-friend entry: short profile and friend type flags, followed by an index pair.
/// </summary>
public class stINFO_BLOCKFRIEND
{
    public stINFO_LISTPROFILE   stPROFILE;
    public stINFO_FRIENDTYPE    stFRIENDTYPE;
    public int                  nHIDX;
    public int                  nLIDX;
    //-----------------------------------------------------------------
    public stINFO_BLOCKFRIEND()
    {
        // Both nested records are allocated here so set can fill them directly.
        stPROFILE               = new stINFO_LISTPROFILE();
        stFRIENDTYPE            = new stINFO_FRIENDTYPE();
        nHIDX                   = 0;
        nLIDX                   = 0;
    }
    //-----------------------------------------------------------------
    ~stINFO_BLOCKFRIEND()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The profile is read before the type flags, and the index pair comes after both.
        stPROFILE.set( bBuffer );
        stFRIENDTYPE.set( bBuffer );
        // The index halves are two separate Long values, H then L. Nothing here combines them.
        nHIDX                   = PKMAKER.get_Long( bBuffer );
        nLIDX                   = PKMAKER.get_Long( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set.
        stPROFILE.get( bBuffer );
        stFRIENDTYPE.get( bBuffer );
        PKMAKER.make_Long( bBuffer, nHIDX );
        PKMAKER.make_Long( bBuffer, nLIDX );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Resets nested records in place and zeroes the index pair.
        stPROFILE.clear();
        stFRIENDTYPE.clear();
        nHIDX                   = 0;
        nLIDX                   = 0;
    }
}
/// <summary>
/// Message record whose body, like the news content, travels as a UTF-8 byte array.
/// </summary>
public class stINFO_MESSAGE
{
    public stINFO_LISTPROFILE       stFROMPROFILE;              // 보낸사람의 정보
    public string                   szDATE;                     // 보낸 시간
    public int                      nHMSGIDX;
    public int                      nLMSGIDX;                   // 메세지 번호의 고유값
    public int                      nMSGTYPE; // 0:TEXT, 1:DIRECTION
    public string                   szMSG;                      // 메세지
    //-----------------------------------------------------------------
    public stINFO_MESSAGE()
    {
        // The sender profile is the only nested record and leads the layout.
        stFROMPROFILE                   =   new stINFO_LISTPROFILE();
        szDATE                          =   string.Empty;
        nHMSGIDX                        =   0;
        nLMSGIDX                        =   0;
        nMSGTYPE                         =   0;
        // szMSG starts null, so get needs it assigned first; UTF8.GetBytes throws on a null
        // string.
        szMSG                           =   null;
    }
    //-----------------------------------------------------------------
    ~stINFO_MESSAGE()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The sender profile is read first, then the date string, the index pair, and the type
        // byte.
        stFROMPROFILE.set( bBuffer );
        szDATE                          =   PKMAKER.get_String( bBuffer );
        nHMSGIDX                        =   PKMAKER.get_Long( bBuffer );
        nLMSGIDX                        =   PKMAKER.get_Long( bBuffer );
        // The message type is one Byte value read just before the body.
        nMSGTYPE                         =   PKMAKER.get_Byte( bBuffer );
        // The body bytes are decoded as UTF-8 into text. An empty byte array gives an empty
        // string, not null.
        szMSG                           =   System.Text.Encoding.UTF8.GetString( PKMAKER.get_ByteArray( bBuffer ) );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        stFROMPROFILE.get( bBuffer );
        PKMAKER.make_String( bBuffer, szDATE                    );
        PKMAKER.make_Long( bBuffer, nHMSGIDX                    );
        PKMAKER.make_Long( bBuffer, nLMSGIDX                    );
        PKMAKER.make_Byte( bBuffer, nMSGTYPE                     );
        // The body is encoded to UTF-8 and written as a byte array, the mirror of the decode in
        // set.
        PKMAKER.make_ByteArray( bBuffer, System.Text.Encoding.UTF8.GetBytes( szMSG ) );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        stFROMPROFILE.clear();
        szDATE                          =   string.Empty;
        nHMSGIDX                        =   0;
        nLMSGIDX                        =   0;
        nMSGTYPE                         =   0;
        // Returns szMSG to null, matching the constructor, so the get precondition holds again.
        szMSG                           =   null;
    }
}
/// <summary>
/// Gift box entry with the sender details written out inline, not through a nested
/// stINFO_LISTPROFILE.
/// </summary>
public class stINFO_GIFTBOXMSG
{
    public int      nHMSGIDX;
    public int      nLMSGIDX;                               //메시지 번호의 고유값
    /// <summary>
    /// These inline sender fields run ID, NICK, SEX, PHOTO, which is not stINFO_LISTPROFILE's
    /// order. Replacing them with that record would change the wire layout.
    /// </summary>
    public string   szFROMID;                               //보낸사람 ID
    public string   szFROMNICK;                             //보낸사람 Nick
    public int      nFROMSEX;                               //보낸사람 성별	0:"남성", 1:"여성"
    public string   szPHOTO;                                //보낸사람 사진
    public string   szMSG;                                  //메세지
    public int      nRECVALUE;                              //선물수량
    //-----------------------------------------------------------------
    public stINFO_GIFTBOXMSG()
    {
        // The message text defaults to empty here, unlike stINFO_MESSAGE, so get works on a fresh
        // instance.
        nHMSGIDX    =   0;
        nLMSGIDX    =   0;
        szFROMID    =   string.Empty;
        szFROMNICK  =   string.Empty;
        nFROMSEX    =   0;
        szPHOTO     =   string.Empty;
        szMSG       =   string.Empty;
        nRECVALUE   =   0;
    }
    //-----------------------------------------------------------------
    ~stINFO_GIFTBOXMSG()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // Unlike stINFO_MESSAGE, the index pair comes first, before any sender field.
        nHMSGIDX    =   PKMAKER.get_Long( bBuffer );
        nLMSGIDX    =   PKMAKER.get_Long( bBuffer );
        szFROMID    =   PKMAKER.get_String( bBuffer );
        szFROMNICK  =   PKMAKER.get_String( bBuffer );
        // The sender's sex is one Byte value between the nickname and photo strings.
        nFROMSEX    =   PKMAKER.get_Byte( bBuffer );
        szPHOTO     =   PKMAKER.get_String( bBuffer );
        // The message here goes through get_String, not the UTF-8 byte array path used by
        // stINFO_MESSAGE.
        szMSG       =   PKMAKER.get_String( bBuffer );
        // The gift count is the final field and is read as a Long value.
        nRECVALUE   =   PKMAKER.get_Long( bBuffer );
    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order mirrors set field for field.
        PKMAKER.make_Long( bBuffer, nHMSGIDX    );
        PKMAKER.make_Long( bBuffer, nLMSGIDX    );
        PKMAKER.make_String( bBuffer, szFROMID  );
        PKMAKER.make_String( bBuffer, szFROMNICK );
        PKMAKER.make_Byte( bBuffer, nFROMSEX    );
        PKMAKER.make_String( bBuffer, szPHOTO   );
        PKMAKER.make_String( bBuffer, szMSG     );
        PKMAKER.make_Long( bBuffer, nRECVALUE   );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Same reset values as the constructor.
        nHMSGIDX    =   0;
        nLMSGIDX    =   0;
        szFROMID    =   string.Empty;
        szFROMNICK  =   string.Empty;
        nFROMSEX    =   0;
        szPHOTO     =   string.Empty;
        szMSG       =   string.Empty;
        nRECVALUE   =   0;
    }
}
/// <summary>
/// Transaction record: one type Byte value followed by one ID string.
/// </summary>
public class stINFO_TRANSACTION
{
    public int      nTYPE;                                  // 1:결제, 2:보상
    public string   szTRANSACTIONID;                           
     //-----------------------------------------------------------------
    public stINFO_TRANSACTION()
    {
        nTYPE           =   0;
        szTRANSACTIONID = string.Empty;
    }
    //-----------------------------------------------------------------
    ~stINFO_TRANSACTION()
    {
    }
    //-----------------------------------------------------------------
    public void set( ByteBuffer[] bBuffer )
    {
        // The type byte is read before the ID string; swapping them would misalign both fields.
        nTYPE           =   PKMAKER.get_Byte( bBuffer );
        szTRANSACTIONID =   PKMAKER.get_String( bBuffer );

    }
    //-----------------------------------------------------------------
    public void get( ByteBuffer bBuffer )
    {
        // The write order matches set: type byte, then ID string.
        PKMAKER.make_Byte( bBuffer, nTYPE );
        PKMAKER.make_String( bBuffer, szTRANSACTIONID );
    }
    //-----------------------------------------------------------------
    public void clear()
    {
        // Resets to type zero and an empty ID, the same as the constructor.
        nTYPE           = 0;
        szTRANSACTIONID =  string.Empty;
    }
}
