/*
 * Defines the client's packet message classes for the game protocol. Each R_ class decodes one
 * received packet in its constructor, reading fields in a fixed order through PKMAKER get_ calls
 * on the ByteBuffer array it is given; each call picks up where the previous one stopped. Each S_
 * class holds fields the caller fills in, and its send() writes them in order into a fresh
 * ByteBuffer with PKMAKER make_ calls, then hands the bytes to GameSocket.WritePacket under one
 * ECGPacketProtocol id. The st classes at the end are shared records: set reads one from a buffer,
 * get appends it to a buffer in the same order, and clear resets it. List-bearing packets read a
 * long count followed by that many records.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text.RegularExpressions;	// String기능 확장. IndexOf를 다채롭게 사용!
using System.Security.Cryptography;

#region STRUCT <INGAME> - 게임패킷
//===========================================================
public class R_GAMEATTACKREQUEST 			// 게임대전 신청하기
{
	/// <summary>
	/// Fields are filled by the constructor in declaration order, which is also the wire order.
	/// </summary>
	public string		szID ;		    	// 신청자 아이디
	public string		szLEVEL ;			// 신청자 레벨등급
	public string		szPHOTO ;			// 신청자 사진정보URL
	public int			nPHOTOVER ;			// 신청자 사진버젼
	public int			nGAME ;	    		// 신청자 경기수
	public int			nWIN ;				// 신청자 승리수
	public int			nLOSE ;				// 신청자 패배수
	public int			nHPOINT ;	   		// 신청자 보유칩
	public int			nLPOINT ;		    // 신청자 보유머니
	public int			nHIPANMONEY ;		// 원하는 최소참가비
	public int			nLOPANMONEY ;		// 원하는 최대참가비
	public int			nRULE1 ;			// 게임룰설정( TURN, Blind500 )
	public int			nRULE2 ;			// 게임룰설정( 1:Minigame맞대결, 0:정규전    )
	public	int			nRULE3 ;			// 게임룰설정( 부가비용 설정 )
	public int			nRULE4 ;			// 게임룰설정( 선택기능)
	public int			nRULE5 ;			// 게임룰설정( 선택기능)
	public int			nVIPTYPE ;			// VIP일경우 1

	/// <summary>
	/// Reads three strings, then eight longs, then six bytes, in exactly this sequence. Each get_
	/// call continues from where the previous one stopped, so swapping two reads or changing a
	/// get_Long to a get_Byte shifts every later field. The nRULE values and nVIPTYPE come from
	/// get_Byte, so they carry one byte each even though they are stored as int.
	/// </summary>
	public R_GAMEATTACKREQUEST( ByteBuffer[] bBuffer )
	{
		szID =			PKMAKER.get_String( bBuffer ) ;
		szLEVEL =		PKMAKER.get_String( bBuffer ) ;
		szPHOTO =		PKMAKER.get_String( bBuffer ) ;
		// nPHOTOVER is the first long and follows the three strings; nothing is read between them.
		nPHOTOVER =		PKMAKER.get_Long( bBuffer ) ;
		nGAME =			PKMAKER.get_Long( bBuffer ) ;
		nWIN =			PKMAKER.get_Long( bBuffer ) ;
		nLOSE =			PKMAKER.get_Long( bBuffer ) ;
		nHPOINT =		PKMAKER.get_Long( bBuffer ) ;
		nLPOINT =		PKMAKER.get_Long( bBuffer ) ;
		nHIPANMONEY =	PKMAKER.get_Long( bBuffer ) ;
		nLOPANMONEY =	PKMAKER.get_Long( bBuffer ) ;
		// Byte-sized section starts here: the five rule flags and the VIP flag come last in the
		// packet.
		nRULE1 =		PKMAKER.get_Byte( bBuffer ) ;
		nRULE2 =		PKMAKER.get_Byte( bBuffer ) ;
		nRULE3 =		PKMAKER.get_Byte( bBuffer ) ;
		nRULE4 =		PKMAKER.get_Byte( bBuffer ) ;
		nRULE5 =		PKMAKER.get_Byte( bBuffer ) ;
		nVIPTYPE =		PKMAKER.get_Byte( bBuffer ) ;
		
		
	}

	/// <summary>
	/// The garbage collector calls this finalizer before the object is reclaimed, at no fixed time.
	/// It only resets the fields through clear(), so no code should rely on it running.
	/// </summary>
	~R_GAMEATTACKREQUEST()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		// Resets every field to empty or zero. Callers can also invoke clear() directly to drop a
		// decoded request.
		szID =			string.Empty ;
		szLEVEL =		string.Empty ;
		szPHOTO =		string.Empty ;
		nPHOTOVER =		0 ;
		nGAME =			0 ;
		nWIN =			0 ;
		nLOSE =			0 ;
		nHPOINT =		0 ;
		nLPOINT =		0 ;
		nHIPANMONEY =	0 ;
		nLOPANMONEY =	0 ;
		nRULE1 =		0 ;
		nRULE2 =		0 ;
		nRULE3 =		0 ;
		nRULE4 =		0 ;
		nRULE5 =		0 ;
		nVIPTYPE =		0 ;
	}

}

//===========================================================
public class S_GAMEATTACKREJECT 			// 대전거부
{
	/// <summary>
	/// Set by the caller before send(). It is the only field in the packet body.
	/// </summary>
	public string		szID ;		    	// 거부자 아이디

	/// <summary>
	/// Starts with an empty string, so send() still writes a valid, empty string field if the
	/// caller never sets szID.
	/// </summary>
	public S_GAMEATTACKREJECT()
	{
		szID = string.Empty ;
	
	}
	public void send( )
	{
		// A new buffer is made on every send, so calling send() twice writes two independent
		// packets with whatever szID holds at that moment.
		ByteBuffer bBuffer = new ByteBuffer() ;

		PKMAKER.make_String( bBuffer,		szID ) ;
		
		// Passes the buffer's array together with _nAddPos. Every send() in this file pairs them
		// this way after its make_ calls.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_INGAME_GAMEATTACKREJECT, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_GAMEATTACKREJECT()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szID =			string.Empty ;

	}
}

//===========================================================
public class R_GAMEATTACKREJECT 			// 대전거부요청
{
	public string		szID ;		    	// 거부자 아이디

	/// <summary>
	/// Reads a single string. The packet carries nothing else.
	/// </summary>
	public R_GAMEATTACKREJECT( ByteBuffer[] bBuffer )
	{
		szID =			PKMAKER.get_String( bBuffer ) ;
		
	}

	~R_GAMEATTACKREJECT()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szID =			string.Empty ;
	
	}

}

//===========================================================
public class S_GAMEATTACKOK 			// 대전 수락
{
	/// <summary>
	/// szID1 is written first and szID2 second. The receiving side must read them in that order.
	/// </summary>
	public string		szID1 ;		    	// 대전수락자 아이디
	public string		szID2 ;		    	// 대전요청한 아이디

	public S_GAMEATTACKOK()
	{
		szID1 = string.Empty ;
		szID2 = string.Empty ;
	
	}
	/// <summary>
	/// Writes two strings, szID1 then szID2, and sends them as an INGAME_GAMEATTACKOK packet. The
	/// caller fills both IDs first.
	/// </summary>
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		PKMAKER.make_String( bBuffer,		szID1 ) ;
		PKMAKER.make_String( bBuffer,		szID2 ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_INGAME_GAMEATTACKOK, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_GAMEATTACKOK()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szID1 =			string.Empty ;
		szID2 =			string.Empty ;

	}
}

//===========================================================
public class R_GAMEATTACKERROR 			// 대전오류
{
	public string		szERRMSG ;		    // 오류메세지

	/// <summary>
	/// The body is a single error-message string.
	/// </summary>
	public R_GAMEATTACKERROR( ByteBuffer[] bBuffer )
	{
		szERRMSG =			PKMAKER.get_String( bBuffer ) ;
       
	}

	~R_GAMEATTACKERROR()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szERRMSG =			string.Empty ;
	
	}

}
#endregion

//------------------------------------------------------------

#region STRUCT <MYINFO> - 내정보 패킷
//===========================================================
public class R_FREEMONEYSETCOMPLETE 			// 무료머니 설정 완료된 메세지
{
	public int			nSAVECNT ;		    	// 저장횟수
	public int			nUSECNT ;				// 충전횟수
	public int			nFREEMONEY_H ;		    // 보유floChip
	public int			nFREEMONEY_L ;		    // 보유머니
	public string		szFREEMONEYURL ;		// 보유머니URL

	/// <summary>
	/// Reads four longs (save count, use count, then the two money values) followed by the URL
	/// string. The string comes last here, unlike most packets in this file.
	/// </summary>
	public R_FREEMONEYSETCOMPLETE( ByteBuffer[] bBuffer )
	{
		nSAVECNT =			PKMAKER.get_Long( bBuffer ) ;
		nUSECNT =			PKMAKER.get_Long( bBuffer ) ;
		nFREEMONEY_H =		PKMAKER.get_Long( bBuffer ) ;
		nFREEMONEY_L =		PKMAKER.get_Long( bBuffer ) ;
		szFREEMONEYURL =	PKMAKER.get_String( bBuffer ) ;
		
	}

	~R_FREEMONEYSETCOMPLETE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nSAVECNT =			0 ;
		nUSECNT =			0 ;
		nFREEMONEY_H =		0 ;
		nFREEMONEY_L =		0 ;
		szFREEMONEYURL =	string.Empty ;
	}

}
//===========================================================
public class R_FREEMONEYSETNOTCOMPLETE 			// 무료머니 설정완료X 메세지
{
	public string		szFREEMONEYURL ;		// 보유머니URL

	/// <summary>
	/// Reads only the URL string; the counters that R_FREEMONEYSETCOMPLETE carries are absent from
	/// this packet.
	/// </summary>
	public R_FREEMONEYSETNOTCOMPLETE( ByteBuffer[] bBuffer )
	{
		szFREEMONEYURL =	PKMAKER.get_String( bBuffer ) ;
		
	}

	~R_FREEMONEYSETNOTCOMPLETE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szFREEMONEYURL =	string.Empty ;
	}

}
//===========================================================
public class R_FREEMONEYSETERROR 			// 무료머니 설정 오류 메세지
{
	public string		szERRMSG ;		    // 오류메세지

	public R_FREEMONEYSETERROR( ByteBuffer[] bBuffer )
	{
		// The body is one error-message string.
		szERRMSG =			PKMAKER.get_String( bBuffer ) ;
       
	}

	~R_FREEMONEYSETERROR()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szERRMSG =			string.Empty ;
	
	}

}
#endregion

//------------------------------------------------------------

#region STRUCT <ITEM> - 아이템 패킷
//===========================================================
public class S_ITEMLISTREQUEST 			// 아이템 리스트를 요청
{
	/// <summary>
	/// Written as a single byte by send(), so it should hold a value that fits one byte.
	/// </summary>
	public int nTYPE ;
	public S_ITEMLISTREQUEST()
	{
		nTYPE = 0 ;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// One byte is the whole body of the item list request.
		PKMAKER.make_Byte( bBuffer,		nTYPE ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_ITEM_LIST_REQUEST, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ITEMLISTREQUEST()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nTYPE = 0 ;

	}
}

//===========================================================
public class R_ITEMLIST 			// 보유하고 있는 아이템 리스트를 전송함
{
	public int nTYPE ;
	public string szWEBSESSIONID;
	public List<stITEMLIST>		lITEMS ;	// 아이템 리스트

	public R_ITEMLIST( ByteBuffer[] bBuffer )
	{
		// Wire order is a byte type, a session string, a long count, then count item records. Each
		// stITEMLIST.set consumes its own fields before the next record begins.
		nTYPE = PKMAKER.get_Byte( bBuffer ) ;
        szWEBSESSIONID = PKMAKER.get_String( bBuffer );

        int nCNT = 0 ;

		lITEMS = new List<stITEMLIST>() ;
		// If the count is zero or negative, the loop below never runs and lITEMS stays empty.
		nCNT =			PKMAKER.get_Long( bBuffer ) ;
        for (int i = 0; i < nCNT; i++)
        {
            stITEMLIST item = new stITEMLIST();
        
            // Each item decodes itself from the shared buffer, so items must be read one after
            // another in this loop.
            item.set(bBuffer);
            lITEMS.Add(item);
        }
	}

	~R_ITEMLIST()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nTYPE = 0 ;
		szWEBSESSIONID = string.Empty;

		// Clears each item's own fields first, then empties the list. The list object itself is
		// kept.
		for ( int i = 0 ; i < lITEMS.Count ; i++ )
		{
			stITEMLIST item = lITEMS[i] ;
			item.clear() ;
		}
		lITEMS.Clear() ;
	}
}

//===========================================================
public class S_ITEMUSE 			// 아이템을 사용
{
	/// <summary>
	/// nCODE is sent as one byte and nITEMSEQ as a long, in that order.
	/// </summary>
	public int nCODE ;
	public int nITEMSEQ ;
	public S_ITEMUSE()
	{
		nCODE = 0 ;
		nITEMSEQ = 0;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		PKMAKER.make_Byte( bBuffer,		nCODE ) ;
		// The long item sequence number follows the one-byte code directly.
		PKMAKER.make_Long( bBuffer,		nITEMSEQ);
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_ITEM_USE, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ITEMUSE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nCODE = 0 ;
		nITEMSEQ = 0;

	}
}

//===========================================================
public class R_ITEMUSE 			// 아이템 사용 결과
{
	public int	nTYPE ;				// 사용할 아이템 타입
	public string szWEBSESSIONID;
	public List<stITEMLIST>	lITEMS ;	// 해당 타입에 가진 아이템 리스트
	
	public R_ITEMUSE( ByteBuffer[] bBuffer )
	{
		// Same layout as R_ITEMLIST: byte type, session string, long count, then that many
		// stITEMLIST records.
		nTYPE = PKMAKER.get_Byte( bBuffer ) ;
		szWEBSESSIONID = PKMAKER.get_String( bBuffer );
		
		int nCNT = 0;
		
		lITEMS = new List<stITEMLIST>() ;
		
		// The item count drives the loop below; each iteration reads one full record.
		nCNT = PKMAKER.get_Long( bBuffer ) ;
		
		for (int i = 0; i < nCNT; i++)
		{
			stITEMLIST item = new stITEMLIST();
			item.set(bBuffer);
			lITEMS.Add(item);
		}
	}
	
	~R_ITEMUSE()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		// Resets the type and session, clears every item, then empties the list.
		nTYPE = 0 ;
		szWEBSESSIONID = string.Empty;
		
		for ( int i = 0 ; i < lITEMS.Count ; i++ )
		{
			stITEMLIST item = lITEMS[i] ;
			item.clear() ;
		}
		lITEMS.Clear() ;
	}
	
}

//===========================================================
public class R_ITEMUSEERROR 			// 아이템 사용 오류 메세지
{
	public string szERRMSG ;		    // 오류메세지
	
	public R_ITEMUSEERROR( ByteBuffer[] bBuffer )
	{
		// The body is one error-message string.
		szERRMSG =			PKMAKER.get_String( bBuffer ) ;
		
	}
	
	~R_ITEMUSEERROR()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		szERRMSG =			string.Empty ;
		
	}
	
}
#endregion

//------------------------------------------------------------

#region STRUCT <SYSTEM> - 시스템 패킷
//===========================================================
public class S_AWAYUSER 			// 자리비움 요청/해제 요청 
{
	/// <summary>
	/// Sent as one byte. It is the only field of the away request.
	/// </summary>
	public int nISAWAY;
	public S_AWAYUSER()
	{
		nISAWAY = 0 ;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// The whole body is this one byte.
		PKMAKER.make_Byte( bBuffer,		nISAWAY ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_AWAY_REQUEST, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_AWAYUSER()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nISAWAY = 0;

	}
}

//===========================================================
public class R_AWAYUSER 			// 자리비움 요청/해제 OK
{
	public string szUSERID ;		    // ID
	public int nISAWAY;
	
	public R_AWAYUSER( ByteBuffer[] bBuffer )
	{
		// Reads the user ID string, then the away flag as one byte.
		szUSERID =			PKMAKER.get_String( bBuffer ) ;
		nISAWAY =			PKMAKER.get_Byte( bBuffer ) ;

	}
	
	~R_AWAYUSER()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		szUSERID =			string.Empty ;
		nISAWAY = 0;

	}
	
}

public class R_RETURNUSEDTIME 			// 서버에 남아있는 유예시간 보내기
{
	public int nNOWTIME ;		    	// 자리비움 남은시간
	public int nISNEWTIME ;		    	// 새로고침여부( 0:같은현재시간 계속 사용, 1:현재 발급된 시간 사용 )

	public R_RETURNUSEDTIME( ByteBuffer[] bBuffer )
	{
		// A long remaining time followed by a one-byte refresh flag; the per-field comments above
		// give the flag's meaning.
		nNOWTIME =			PKMAKER.get_Long( bBuffer ) ;
		nISNEWTIME =		PKMAKER.get_Byte( bBuffer ) ;
	}

	~R_RETURNUSEDTIME()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nNOWTIME =			0;
		nISNEWTIME =		0;
	}
}

public class R_REQCLOSECLIENT 			// 종료 안내
{
	public int nNOWTIME ;		    	// 종료 남은시간


	public R_REQCLOSECLIENT( ByteBuffer[] bBuffer )
	{
		// The body is one long holding the time left before closing.
		nNOWTIME =			PKMAKER.get_Long( bBuffer ) ;

	}

	~R_REQCLOSECLIENT()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nNOWTIME =			0;
	}
}

public class S_ADMINCHANGE 			// 관리자 모드 변경 여부
{
	public string szPWD;
	public S_ADMINCHANGE()
	{
		// Starts empty, so an unset password still serializes as an empty string.
		szPWD = string.Empty ;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// szPWD is the entire body of the admin change request.
		PKMAKER.make_String( bBuffer,		szPWD ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_ADMIN_CHANGE_REQ, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ADMINCHANGE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szPWD = string.Empty;

	}
}

public class S_WEBSESSION 			// 암호화된 웹세션 보내기
{
	public S_WEBSESSION()
	{
	}
	/// <summary>
	/// Sends an empty body. Only the protocol id tells the server what is asked, since no make_
	/// call runs before WritePacket.
	/// </summary>
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_WEBSESSION, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_WEBSESSION()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
	}
}

public class R_WEBSESSION 			// 암호화된 웹세션 받기
{
	public string szWEBID ;		    	// 웹ID
	
	public R_WEBSESSION( ByteBuffer[] bBuffer )
	{
		// Reads one string into szWEBID; this packet carries nothing else.
		szWEBID =			PKMAKER.get_String( bBuffer ) ;
	}
	
	~R_WEBSESSION()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		szWEBID =			string.Empty ;
	}
}

public class S_USERINFOREFRESH 			// 사용자 정보 갱신을 요청함
{
	public S_USERINFOREFRESH()
	{
	}
	/// <summary>
	/// Like S_WEBSESSION, this request has no body, only its protocol id.
	/// </summary>
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_USERINFO_REFRESH, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_USERINFOREFRESH()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
	}
}

public class R_ANTE 			// 참가비 정보 
{
	public int nTYPE ;			    	// 타입정보 ( 0 : 참가비 정보를 보내기, 1: 변경된 참가비 정보 보내기 )
	public List<stANTE_INFO> lANTE;		// 변경된 참가비 정보

	public R_ANTE( ByteBuffer[] bBuffer )
	{
		// Reads the byte type first, then a long count of stANTE_INFO records. A count of zero
		// leaves lANTE empty.
		nTYPE = PKMAKER.get_Byte( bBuffer ) ;
		int nCNT = 0 ;

		lANTE = new List<stANTE_INFO>() ;
		nCNT =			PKMAKER.get_Long( bBuffer ) ;
		for ( int i = 0 ; i < nCNT ; i++ )
		{
			stANTE_INFO ante = new stANTE_INFO() ;
			// Each record reads its own fields from the shared buffer before the next loop step.
			ante.set( bBuffer ) ;
			lANTE.Add( ante ) ;
		}
	}

	~R_ANTE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nTYPE = 0 ;

		// Clears each ante record, then empties the list.
		for ( int i = 0 ; i < lANTE.Count ; i++ )
		{
			stANTE_INFO ante = lANTE[i] ;
			ante.clear() ;
		}
		lANTE.Clear() ;
	}
}

public class R_PING 			// 핑
{

	/// <summary>
	/// A ping has no body, so the constructor reads nothing from the buffer.
	/// </summary>
	public R_PING( ByteBuffer[] bBuffer )
	{
	}

	~R_PING()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{

	}
}

public class S_GOLD_INFO 			// 충전할 문화 상품권 종류와 금액을 요청함
{

    public S_GOLD_INFO()
	{
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// Empty body: the request is identified only by its protocol id.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_GOLD_INFO, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_GOLD_INFO()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{

	}
}

public class R_GOLD_INFO 			// 충전할 문화 상품권 종류와 금액을 Web으로 보냄
{
	public string szWEBID ;		    // SESSIONID
	public List<stGOLD_ITEM> 	lITEM ;	    // 골드 아이템 리스트 목록

	public List<stSMS_ONCASH>   lSMSONCASH ; // PC문상 / SMS문상 리스트 목록
    public List<stGOLD_ITEM> lIOSITEM; // 골드 아이템 리스트 목록 (IOS전용)
    public List<stTRANSAC_INFO> lTRANSACLIST ; // 보유하고 있는 TRANSACID 정보

    /// <summary>
    /// Reads the session string, then four count-prefixed lists in fixed order: gold items,
    /// SMS/cash entries, a second gold-item list, and transaction records. Each list is fully
    /// consumed before the next count is read. For example, counts 2, 0, 1, 3 mean two gold items,
    /// an immediate second count, one item for the third list, and three transaction records.
    /// </summary>
    public R_GOLD_INFO(ByteBuffer[] bBuffer)
    {
    	int nCNT = 0 ;
    	
    	szWEBID =		PKMAKER.get_String( bBuffer ) ;
    	
    	lITEM = new List<stGOLD_ITEM>() ;
    	
    	nCNT = PKMAKER.get_Long( bBuffer );
    	for ( int i = 0 ; i < nCNT ; i++ )
    	{
    		stGOLD_ITEM item = new stGOLD_ITEM();
    		item.set(bBuffer);
    		lITEM.Add( item ) ;
    	}
    	
    	// Setting nCNT to zero is overwritten by the next get_Long; the count for each list always
    	// comes from the buffer.
    	nCNT = 0;
    	lSMSONCASH = new List<stSMS_ONCASH>();
    	nCNT = PKMAKER.get_Long( bBuffer );
    	for ( int i = 0 ; i < nCNT ; i++ )
    	{
    		stSMS_ONCASH sms = new stSMS_ONCASH();
    		sms.set( bBuffer );
    		lSMSONCASH.Add( sms ) ;
    	}
    	
    	nCNT = 0;
    	// The third list holds stGOLD_ITEM records just like lITEM, but it is a separate
    	// count-prefixed block that comes after the SMS list.
    	lIOSITEM = new List<stGOLD_ITEM>();
    	nCNT = PKMAKER.get_Long( bBuffer );
    	for ( int i = 0 ; i < nCNT ; i++ )
    	{
    		stGOLD_ITEM item = new stGOLD_ITEM();
    		item.set( bBuffer );
    		lIOSITEM.Add( item ) ;
    	}
    	
    	nCNT = 0;
    	lTRANSACLIST = new List<stTRANSAC_INFO>();
    	// The transaction list is the last block in this packet.
    	nCNT = PKMAKER.get_Long( bBuffer );
    	for ( int i = 0 ; i < nCNT ; i++ )
    	{
    		stTRANSAC_INFO item = new stTRANSAC_INFO();
    		item.set( bBuffer );
    		lTRANSACLIST.Add( item ) ;
    	}
    }
    ~R_GOLD_INFO()
    {
    	clear() ;
    }
    
    //---------------------------------------------------------
    public void clear()
    {
    	// Resets the session, then clears and empties all four lists in the same order they were
    	// decoded.
    	szWEBID = string.Empty;
    	
    	for ( int i = 0 ; i < lITEM.Count ; i++ )
    	{
    		stGOLD_ITEM item = lITEM[i] ;
    		item.clear() ;
    	}
    	lITEM.Clear() ;
    	
    	for ( int i = 0 ; i < lSMSONCASH.Count ; i++ )
    	{
    		stSMS_ONCASH sms = lSMSONCASH[i] ;
    		sms.clear() ;
    	}
    	lSMSONCASH.Clear() ;
        
        for (int i = 0; i < lIOSITEM.Count; i++)
        {
            stGOLD_ITEM item = lIOSITEM[i];
            item.clear();
        }
        lIOSITEM.Clear();
        
        for ( int i = 0 ; i < lTRANSACLIST.Count ; i++ )
        {
        	stTRANSAC_INFO item = lTRANSACLIST[i] ;
        	item.clear() ;
        }
        lTRANSACLIST.Clear() ;
    }

}

public class S_REQ_VERSION			// 테이블의 버전 정보를 요청함
{
	public string szVERSION ;

	public S_REQ_VERSION()
	{
		szVERSION = string.Empty;
	}
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		// The version string is the only field written.
		PKMAKER.make_String( bBuffer,	szVERSION ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_REQ_VERSION, bBuffer.array(), bBuffer._nAddPos ) ;
	}
	~S_REQ_VERSION()
	{
		clear() ;
	}
	public void clear()
	{
		szVERSION = string.Empty;
	}
}

public class R_VERSION 			// 테이블에서 갱신된 버전 정보를 보냄
{
	public int	nINDEX ;		// 현재 버전 넘버
	
	public R_VERSION( ByteBuffer[] bBuffer )
	{
		// Reads one long as the current version number.
		nINDEX =			PKMAKER.get_Long( bBuffer ) ;
	}

	~R_VERSION()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nINDEX =			0 ;

	}
}

public class S_REQ_FREEEMONEY 			// 무료 머니정보를 요청함
{

	public S_REQ_FREEEMONEY()
	{
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// No body; the protocol id alone makes the request.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_SYS_FREEMONEY_REQ, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_REQ_FREEEMONEY()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{

	}
}

public class S_REQ_LISTINFO 			// 대전 목록 정보를 요청함
{
	public S_REQ_LISTINFO()
	{
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// No body; the protocol id alone requests the list information.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_UPDATE_LISTINFO, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_REQ_LISTINFO()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{

	}
}

public class S_REQ_AVTINFO 			// 사진 협의 정보 리스트를 요청함
{
	public S_REQ_AVTINFO()
	{
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		// No body; only the protocol id is sent.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_UPDATE_AVATAR, bBuffer.array(), bBuffer._nAddPos );
	}
	
	~S_REQ_AVTINFO()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		
	}
}

public class R_AVTINFO 	// 사진 협의 정보 리스트
{
	public string szEMAIL ;		    	// 사진협의 DB 항목을 알기 위해 보내준 자기 EMAIL
	public stPHOTO_INFO stPHOTO;			// 사진정보
	public int nUSE ;				// 현재 사용여부( 0:사용안함(요청온사진보기), 1:사용중(내사진보기) )
	public int nWAITSTATE ;			// 대기상태( 0:대기없음, 1:요청), 2:OK(보낸사람이 승인했을 때), 9:NO(보낸사람이 거절했을 때)

	public R_AVTINFO( ByteBuffer[] bBuffer )
	{
		// Reads the email string, then lets stPHOTO read its own nested fields, then two single
		// bytes. The nested read sits in the middle, so stPHOTO's layout determines where nUSE
		// begins.
		szEMAIL =			PKMAKER.get_String( bBuffer ) ;
		// The photo record must be created here before set() is called on it, and clear() later
		// uses the same instance.
		stPHOTO = new stPHOTO_INFO() ;
		stPHOTO.set( bBuffer ) ;
		nUSE =				PKMAKER.get_Byte( bBuffer ) ;
		nWAITSTATE =		PKMAKER.get_Byte( bBuffer ) ;
	}

	~R_AVTINFO()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szEMAIL =			string.Empty ;
		// Relies on stPHOTO having been created by the constructor.
		stPHOTO.clear() ;
		nUSE = 0 ;
		nWAITSTATE = 0 ;
	}

}

public class S_REQ_MYAVTINFO			// 내사진 정보를 요청함
{
	public S_REQ_MYAVTINFO()
	{
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		// No body; the protocol id alone asks for the user's own photo info.
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_UPDATE_MYAVATAR, bBuffer.array(), bBuffer._nAddPos );
	}
	
	~S_REQ_MYAVTINFO()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		
	}
	
}


public class S_PING_DEALY 			// 핑(시작/중지)
{
	/// <summary>
	/// Sent as one byte; the comment gives 0 for start and 1 for stop.
	/// </summary>
	public int nSTART;		    	//  ( 0:시작, 1:중지 )
	public S_PING_DEALY()
	{
		nSTART = 0 ;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		PKMAKER.make_Byte( bBuffer,		nSTART ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_PING_DEALY, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_PING_DEALY()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nSTART = 0;
	}
}

public class S_SET_NICKNAME 			// 닉네임 설정 요청하기
{
	public string szNICK;		    	// 닉네임
	public int nSEX ;				// 성별
	public S_SET_NICKNAME()
	{
		szNICK = string.Empty ;
		nSEX = 0 ;
	
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// Nickname string first, then the sex value as one byte.
		PKMAKER.make_String( bBuffer,		szNICK ) ;
		PKMAKER.make_Byte( bBuffer,		nSEX ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_INGAME_SET_NICKNAME, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_SET_NICKNAME()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szNICK = string.Empty;
		nSEX = 0;
	}
}

public class R_SETNICK_ERR 			// 닉네임 설정 오류 메세지
{
	public string szMSG;	    	// 에러메세지
	
	public R_SETNICK_ERR( ByteBuffer[] bBuffer )
	{
		// The body is a single error-message string.
		szMSG =			PKMAKER.get_String( bBuffer ) ;
	}
	
	~R_SETNICK_ERR()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		szMSG =			string.Empty ;
	}
}

public class R_SETNICK_OK 			// 닉네임 설정 OK
{
	public string szNICK;		    // 닉네임
	public int nSEX;			    // 성별

	public R_SETNICK_OK( ByteBuffer[] bBuffer )
	{
		// Reads the confirmed nickname string, then the sex byte, mirroring the order that
		// S_SET_NICKNAME sends.
		szNICK =			PKMAKER.get_String( bBuffer ) ;
		nSEX =				PKMAKER.get_Byte( bBuffer ) ;
	}
	
	~R_SETNICK_OK()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		szNICK =			string.Empty ;
		nSEX =				0 ;
	}
}

public class R_ADDROOMLIST 			// Room정보 리스트
{
	public List<stGAMEROOMINFO>	lROOMS ;	// 룸 정보 리스트

	public R_ADDROOMLIST( ByteBuffer[] bBuffer )
	{
		// Reads a long count, then that many stGAMEROOMINFO records from the shared buffer. A
		// count of zero leaves lROOMS empty.
		int nCNT = 0 ;

		lROOMS = new List<stGAMEROOMINFO>() ;
		nCNT =			PKMAKER.get_Long( bBuffer ) ;
		for ( int i = 0 ; i < nCNT ; i++ )
		{
			stGAMEROOMINFO room = new stGAMEROOMINFO() ;
			room.set( bBuffer ) ;
			lROOMS.Add( room ) ;
		}
	}

	~R_ADDROOMLIST()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		// Clears each room record, then empties the list.
		for ( int i = 0 ; i < lROOMS.Count ; i++ )
		{
			stGAMEROOMINFO room = lROOMS[i] ;
			room.clear() ;
		}
		lROOMS.Clear() ;
	}
}

public class S_REQ_SAVE_TRANSACID 			// TRANSACTIONID를 하트비트로 송신하기 위해 Lobby로 전환
{
	public string szTRANSACID ;
	public S_REQ_SAVE_TRANSACID()
	{
		szTRANSACID = string.Empty;
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;

		// The transaction ID string is the whole body.
		PKMAKER.make_String( bBuffer,	szTRANSACID ) ;		
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_UPDATE_TRANSACID, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_REQ_SAVE_TRANSACID()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szTRANSACID = string.Empty;
	}
}

public class S_REQ_SENDLIKE 			// LikeUser목록에 발송하기
{
	public string szREQID ;
	public S_REQ_SENDLIKE()
	{
		szREQID = string.Empty;
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		// The target ID string is the whole body.
		PKMAKER.make_String( bBuffer,	szREQID ) ;		
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_LIKEUSER_SENDLIKE, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_REQ_SENDLIKE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szREQID = string.Empty;
	}
}


public class R_REQ_SENDLIKE 			// LikeUser목록에 발송하기 결과값 받기
{
	public int nISSUCCESS;	    	// 발송처리에 대한 결과값(1:성공, 0:실패)
	public string szRESULTMSG;	    	// 결과값에 대한 메세지
	public string szSUCCESSID;	    	// 발송에 성공한 ID
	
	public R_REQ_SENDLIKE( ByteBuffer[] bBuffer )
	{
		// A one-byte success flag first, then the message string, then the succeeded ID string.
		nISSUCCESS =			PKMAKER.get_Byte( bBuffer ) ;
		szRESULTMSG =			PKMAKER.get_String( bBuffer ) ;
		szSUCCESSID =			PKMAKER.get_String( bBuffer ) ;
	}
	
	~R_REQ_SENDLIKE()
	{
		clear() ;
	}
	
	//---------------------------------------------------------
	public void clear()
	{
		nISSUCCESS =			0 ;
		szRESULTMSG =			string.Empty ;
		szSUCCESSID =			string.Empty ;
	}
}

public class S_REQ_SENDMESSAGE 			// 유저에게 쪽지 발송하기
{
	public string szTOID ;
	public int nMSGTYPE;
	/// <summary>
	/// Held as raw bytes rather than a string and written with make_ByteArray; it starts as null
	/// until the caller assigns it.
	/// </summary>
	public byte[] szMSG ;

	public S_REQ_SENDMESSAGE()
	{
		szTOID = string.Empty;
		nMSGTYPE = 0 ;
		szMSG = null;
	}
	public void send( )
	{
		ByteBuffer bBuffer = new ByteBuffer() ;
		
		// Writes the target ID string, then the message type as one byte, then the message bytes,
		// in that order.
		PKMAKER.make_String( bBuffer,	szTOID ) ;
		PKMAKER.make_Byte( bBuffer,     nMSGTYPE );
		PKMAKER.make_ByteArray( bBuffer,	szMSG ) ;
		
		GameSocket.WritePacket( ( int ) ECGPacketProtocol.PKT_CG_HEADER_SENDMESSAGE, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_REQ_SENDMESSAGE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szTOID = string.Empty;
		nMSGTYPE = 0;
		szMSG = null;
	}
}


public class R_REQ_SENDMESSAGE 			// 유저에게 쪽지 발송하기 결과값 받기
{
	public string szTOID;
	public string szRESULTMSG;	    	// 결과값에 대한 메세지

	public R_REQ_SENDMESSAGE( ByteBuffer[] bBuffer )
	{
		// Reads the target ID, then the result message, both as strings.
		szTOID =			PKMAKER.get_String( bBuffer ) ;
		szRESULTMSG =		PKMAKER.get_String( bBuffer ) ;
	}

	~R_REQ_SENDMESSAGE()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szTOID =			string.Empty ;
		szRESULTMSG =		string.Empty ;
	}

}

#endregion

//------------------------------------------------------------

#region STRUCT <COMMON> - 공통 구조체 정보

//===========================================================
public class stSESSIONUSERINFO 			// Session : 사용자 정보
{
	public int			nSERIAL ;		// 사용자 시리얼 번호
	public string		szID ;			// ID
	public int			nISHOST ;		// 게임방에서 HOST여부
	public int			nSEX ;			// 성별
	public int			nHPOINT ;		// floChip
	public int			nLPOINT ;		// 보유
	public stLEVEL	 	stLV ;			// 등급
	public stPHOTO_INFO	stPHOTO ;		// 사진정보
	public string		szUSERIP ;		// 사용자 IP
	public int			nADMIN ;		// 관리자 여부( 1:관리자일 때 )
	public int			nVIPTYPE ;		// VIP 여부( 1:VIP )
	public int			nGAMETYPE ;		// 이 친구가 게임중인지여부( 0:플레이중, 1:게임대기중 )
	/// <summary>
	/// Creates stLV and stPHOTO up front, so set(), get() and clear() can call into them without a
	/// null check.
	/// </summary>
	public stSESSIONUSERINFO()
	{
		nSERIAL =	0 ;
		szID =		string.Empty ;
		nISHOST =	0 ;
		nSEX =		0 ;
		nHPOINT =	0 ;
		nLPOINT =	0 ;
		stLV =		new stLEVEL() ;
		stPHOTO =	new stPHOTO_INFO() ;
		szUSERIP =	string.Empty ;
		nADMIN =	0 ;
		nVIPTYPE =	0 ;
		nGAMETYPE =	0 ;
	}

	~stSESSIONUSERINFO()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void set( ByteBuffer[] bBuffer )
	{
		// set() and get() are mirror images with the same order and widths. A field added to one
		// must be added to the other at the same position. nSERIAL goes over the wire as a single
		// byte.
		nSERIAL =			PKMAKER.get_Byte( bBuffer ) ;
		szID =				PKMAKER.get_String( bBuffer ) ;
		nISHOST =			PKMAKER.get_Byte( bBuffer ) ;
		nSEX =				PKMAKER.get_Byte( bBuffer ) ;
		nHPOINT =			PKMAKER.get_Long( bBuffer ) ;
		nLPOINT =			PKMAKER.get_Long( bBuffer ) ;
		// The nested level and photo records read their own fields here, between the two longs and
		// the IP string.
		stLV.set( bBuffer ) ;
		stPHOTO.set( bBuffer ) ;
		szUSERIP =			PKMAKER.get_String( bBuffer ) ;
		nADMIN =			PKMAKER.get_Byte( bBuffer ) ;
		nVIPTYPE =			PKMAKER.get_Byte( bBuffer ) ;
		nGAMETYPE =			PKMAKER.get_Byte( bBuffer ) ;
	}

	//---------------------------------------------------------
	public void get( ByteBuffer bBuffer )
	{
		// Appends to a single ByteBuffer, unlike set(), which reads from the array form. Several
		// records can be written one after another into the same buffer.
		PKMAKER.make_Byte( bBuffer,		nSERIAL ) ;
		PKMAKER.make_String( bBuffer,	szID ) ;
		PKMAKER.make_Byte( bBuffer,		nISHOST ) ;
		PKMAKER.make_Byte( bBuffer,		nSEX ) ;
		PKMAKER.make_Long( bBuffer,		nHPOINT ) ;
		PKMAKER.make_Long( bBuffer,		nLPOINT ) ;
		// The nested records write themselves at the same position where set() reads them.
		stLV.get( bBuffer ) ;
		stPHOTO.get( bBuffer ) ;
		PKMAKER.make_String( bBuffer,	szUSERIP ) ;
		PKMAKER.make_Byte( bBuffer,		nADMIN ) ;
		PKMAKER.make_Byte( bBuffer,		nVIPTYPE ) ;
		PKMAKER.make_Byte( bBuffer,		nGAMETYPE ) ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nSERIAL =		0 ;
		szID =			string.Empty ;
		nISHOST =		0 ;
		nSEX =			0 ;
		nHPOINT =		0 ;
		nLPOINT =		0 ;
		// Clears the nested records in place rather than replacing them, so stLV and stPHOTO stay
		// non-null.
		stLV.clear() ;
		stPHOTO.clear() ;
		szUSERIP =		string.Empty ;
		nADMIN =		0 ;
		nVIPTYPE =		0 ;
		nGAMETYPE =		0 ;
	}
}

public class stSESSIONINVITELIST 			// Session: 초대자 리스트
{
	public string		szID ;			// ID
	public int			nSEX ;			// 성별
	public int			nHPOINT ;		// floChip
	public int			nLPOINT ;		// 보유
	public int			nGAME ;			// total경기수
	public int			nWIN ;			// 이긴수
	public int			nLOSE ;		    // 진수

	public stSESSIONINVITELIST()
	{
		szID	=			string.Empty ;
		nSEX	=			0 ;
		nHPOINT =			0 ;
		nLPOINT =			0 ;
		nGAME =				0 ;
		nWIN =				0 ;
		nLOSE =				0 ;
	
	}

	~stSESSIONINVITELIST()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void set( ByteBuffer[] bBuffer )
	{
		// Reads one string, one byte, then five longs; get() writes the same sequence.
		szID =			PKMAKER.get_String( bBuffer ) ;
		nSEX =			PKMAKER.get_Byte( bBuffer ) ;
		nHPOINT =		PKMAKER.get_Long( bBuffer ) ;
		nLPOINT =		PKMAKER.get_Long( bBuffer ) ;
		nGAME =			PKMAKER.get_Long( bBuffer ) ;
		nWIN =			PKMAKER.get_Long( bBuffer ) ;
		nLOSE =			PKMAKER.get_Long( bBuffer ) ;
	}

	//---------------------------------------------------------
	public void get( ByteBuffer bBuffer )
	{
		// Order and widths match set(): string, byte, then five longs.
		PKMAKER.make_String( bBuffer,	szID ) ;
		PKMAKER.make_Byte( bBuffer,		nSEX ) ;
		PKMAKER.make_Long( bBuffer,		nHPOINT ) ;
		PKMAKER.make_Long( bBuffer,		nLPOINT ) ;
		PKMAKER.make_Long( bBuffer,		nGAME ) ;
		PKMAKER.make_Long( bBuffer,		nWIN ) ;
		PKMAKER.make_Long( bBuffer,		nLOSE ) ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		szID =			string.Empty ;
		nSEX =			0 ;
		nHPOINT =		0 ;
		nLPOINT =		0 ;
		nGAME =			0 ;
		nWIN =			0 ;
		nLOSE =			0 ;
	}

}

public class stCARDINFO		// 가지게 될 카드에 정보에 대한 구조체
{
	public int		nCARDNUM;		// 나눠진 카드번호
	public int		nCARDKIND;		// 나눠진 카드종류
	
	public stCARDINFO()
	{
		nCARDNUM = 0;
		nCARDKIND = 0;
	}

	~stCARDINFO()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void set( ByteBuffer[] bBuffer )
	{
		// Each card is two single bytes: the number, then the kind.
		nCARDNUM = PKMAKER.get_Byte( bBuffer ) ;
		nCARDKIND = PKMAKER.get_Byte( bBuffer ) ;
	}

	//---------------------------------------------------------
	public void get( ByteBuffer bBuffer )
	{
		// Writes the same two bytes in the same order that set() reads them.
		PKMAKER.make_Byte( bBuffer,		nCARDNUM ) ;
		PKMAKER.make_Byte( bBuffer,		nCARDKIND ) ;
	}

	//---------------------------------------------------------
	public void clear()
	{
		nCARDNUM = 0;
		nCARDKIND = 0;
	}
}

public class stDIVIDCARD 			// 게임중 나눠질 카드
{
	public string				szUSERID ;			// 사용자 ID
	public List<stCARDINFO>		lUSERCARDINFO ;		// 카드 정보

	public stDIVIDCARD()
	{
		szUSERID = string.Empty ;
		// The list is created once here; set() adds to it, and clear() empties it.
		lUSERCARDINFO = new List<stCARDINFO>();
	}

	~stDIVIDCARD()
	{
		clear() ;
	}

	//---------------------------------------------------------
	public void set( ByteBuffer[] bBuffer )
	{
		// Reads the user ID, a long count, then that many two-byte cards. Cards are added to
		// lUSERCARDINFO without emptying it first, so calling set() twice on one instance keeps
		// the earlier cards too.
		szUSERID =			PKMAKER.get_String( bBuffer ) ;
		int nCNT = 0 ;

		nCNT =			PKMAKER.get_Long( bBuffer ) ;
		for ( int i = 0 ; i < nCNT ; i++ )
		{
			stCARDINFO card = new stCARDINFO() ;
			card.set( bBuffer ) ;
			lUSERCARDINFO.Add( card ) ;
		}
	}

	//---------------------------------------------------------
	public void get( ByteBuffer bBuffer )
	{
		int nCNT ;

		PKMAKER.make_String( bBuffer,	szUSERID ) ;

		// The count written comes from the list itself. With two cards, this writes the ID string,
		// the long 2, then four single bytes (number and kind for each card).
		nCNT = lUSERCARDINFO.Count ;
		PKMAKER.make_Long( bBuffer,		nCNT ) ;

		for ( int i = 0 ; i < nCNT ; i++ )
		{
			stCARDINFO card = lUSERCARDINFO[i] ;
			card.get( bBuffer ) ;
		}
	}

	//---------------------------------------------------------
	public void clear()
	{
		szUSERID =			string.Empty ;

		// Resets each card, then empties the list, leaving the instance ready for a fresh set().
		for ( int i = 0 ; i < lUSERCARDINFO.Count ; i++ )
		{
			stCARDINFO card = lUSERCARDINFO[i] ;
			card.clear() ;
		}
		lUSERCARDINFO.Clear() ;
	}

}
#endregion
