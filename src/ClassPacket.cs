/// <summary>
/// Inbound all-user chat message. The constructor consumes its fields from the shared buffer array
/// in a fixed order.
/// </summary>
public class R_ALLDLGUSERMESSAGESEND
{
	public string	szMSG;	//전체 대화메세지
	public int	nTYPE;	//일반 대화인지 관리자에의한 서버 점검 or report 있어서 일꾸음 상태(0이면 일반대화, 1이면 점검, 2면 report)
	
	public R_ALLDLGUSERMESSAGESEND(ByteBuffer[] bBuffer)
	{
		// The string is read before the type byte, so the fields come off the buffer in wire
		// order; swapping these two reads would misparse the message.
		szMSG = PKMAKER.get_String( bBuffer );
		// This is read as a single byte, so only small type codes fit. The field comment lists 0
		// for normal chat, 1 for a server check and 2 for a report.
		nTYPE = PKMAKER.get_Byte( bBuffer );	// nTYPE
	}

	/// <summary>
	/// The finalizer only resets fields to their defaults and releases no other resources.
	/// </summary>
	~R_ALLDLGUSERMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		szMSG		= string.Empty;
		nTYPE		= 0;
	}
};

//--------------------------------------------------------------------------------------------------------
// 관리자가 사용자에게 접속 종료의 강제 처리 메세지를 보냄 호출기가 수행함
public class S_USERSERVICESTOP
{
	public int		nSTOP;		// 작업 타입 접속종료 0:경고, 1:5분 2:30분 3:1시간 4:24시간 5:동영상 끄기
	public string		szSTATEMENT;	// 사유
	
	public S_USERSERVICESTOP()
	{
		nSTOP		= 0;
		szSTATEMENT 	= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		// The stop type goes on the wire as one byte, so it must stay within a byte's range. The
		// field comment lists codes 0 to 5.
		PKMAKER.make_Byte(bBuffer, nSTOP);
		PKMAKER.make_String(bBuffer, szSTATEMENT);
		
		// Message id 3009 identifies this request to the server. Only the first _nAddPos bytes of
		// the buffer array are sent.
		GameSocket.WritePacket((int)PK.S_USERSERVICESTOP, bBuffer.array(), bBuffer._nAddPos);
	}
	
	~S_USERSERVICESTOP()
	{
		clear();
	}
	
	public void clear()
	{
		nSTOP		= 0;
		szSTATEMENT 	= string.Empty;
	}
}

//--------------------------------------------------------------------------------------------------------
//관리자가 대화방을 강제로 삭제시키는 작업을 처리
//방장에게 메세지 전달 / 채널 리스트에서 해당방을 지움 / 방을 지움
//방유지 사용자는 방삭제시 알아서 사요을 취소함
public class S_DELETEROOM
{
	public int	nCHANNEL;	//채널 리스트에서 해당방을 지우기 위해 채널번호를 받음
	public int	nINDEX;		//방번호
	public string	szMSG;		//방장에게 메세지 전달, "관리자로부터 방이 폭파되었습니다."
	
	public S_DELETEROOM()
	{
		nCHANNEL	= 0;
		nINDEX		= 0;
		szMSG 		= string.Empty;
	}
	
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		
		// The channel and the room number are both written as longs, unlike most channel numbers
		// in this file, which are single bytes. The server reads this exact layout.
		PKMAKER.make_Long(bBuffer, nCHANNEL);
		PKMAKER.make_Long(bBuffer, nINDEX);
		PKMAKER.make_String(bBuffer, szMSG);
		
		// Message id 3010 identifies the room deletion to the server. The byte count comes from
		// _nAddPos, not from the array length.
		GameSocket.WritePacket((int)PK.S_DELETEROOM, bBuffer.array(), bBuffer._nAddPos);

	}
	
	~S_DELETEROOM()
	{
		clear();
	}
	
	public void clear()
	{
		nCHANNEL	= 0;
		nINDEX		= 0;
		szMSG 		= string.Empty;
	}
}
//-----------------------------------------------------------------------------------
public class stPHOTO_INFO
{
	public int		nCONN;			// 접속상태
	public string		szPHOTO;		// 사용자 사진이름
	public int		nPHOTOVER;		// 사용자 사진 버젼
	
	public stPHOTO_INFO()
	{
		nCONN		= 0;
		szPHOTO		= string.Empty;
		nPHOTOVER	= 0;
	}

	~stPHOTO_INFO()
	{
		clear();
	}
	
	/// <summary>
	/// Reads from the shared buffer array and advances it, so the caller must invoke this exactly
	/// where the record sits in the enclosing message.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{
		nCONN		= PKMAKER.get_Byte( bBuffer );		// nCONN;			// 접속상태
		szPHOTO		= PKMAKER.get_String( bBuffer );
		nPHOTOVER	= PKMAKER.get_Long( bBuffer );		// nPHOTOVER;		// 사용자 사진 버젼
	}
	
	/// <summary>
	/// Writes in the same order as set, so that a record written here reads back unchanged.
	/// </summary>
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_Byte( bBuffer, nCONN );			// nCONN;			// 접속상태
		PKMAKER.make_String( bBuffer, szPHOTO );		// szPHOTO;
		PKMAKER.make_Long( bBuffer, nPHOTOVER );		// nPHOTOVER;		// 사용자 사진 버젼
	}
		
	public void clear()
	{
		nCONN 		= 0;
		szPHOTO 	= string.Empty;
		nPHOTOVER	= 0;
	}
}
//-----------------------------------------------------------------------------------
public class stLEVEL
{
	public int		nLEVEL;				// 레벨
	public int		nPOINT_H;			// 포인트 high
	public int		nPOINT_L;			// 포인트 low	
	public int		nMIN_POINT_H;			//최소 high
	public int		nMIN_POINT_L;			//최소 low
	public int		nMAX_POINT_H;			//최대 high
	public int		nMAX_POINT_L;
	public int		nISLEVELUP;			// 용사 탈출여부	용사승무시스템

	public stLEVEL()
	{
		nLEVEL		= 0;
		nPOINT_H	= 0;
		nPOINT_L	= 0;
		nMIN_POINT_H	= 0;
		nMIN_POINT_L	= 0;
		nMAX_POINT_H	= 0;
		nMAX_POINT_L	= 0;
		nISLEVELUP	= 0;
	}
	
	~stLEVEL()
	{
		clear();
	}	
	
	/// <summary>
	/// Reads eight fields in a fixed order: a byte, six longs, then a byte. Any change here must be
	/// mirrored in get and in the server layout.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{
		nLEVEL		= PKMAKER.get_Byte( bBuffer );		// nLEVEL;				// 레벨
		nPOINT_H	= PKMAKER.get_Long( bBuffer );		// nPOINT_H;			// 포인트 high
		nPOINT_L	= PKMAKER.get_Long( bBuffer );		// nPOINT_L;			// 포인트 low
		nMIN_POINT_H	= PKMAKER.get_Long( bBuffer);		// nMIN_POINT_H;		//최소 high
		nMIN_POINT_L	= PKMAKER.get_Long( bBuffer );		// nMIN_POINT_L;		//최소 low
		nMAX_POINT_H	= PKMAKER.get_Long( bBuffer );		// nMAX_POINT_H;		//최대 high
		nMAX_POINT_L	= PKMAKER.get_Long( bBuffer );		// nMAX_POINT_L;		//최대 low
		nISLEVELUP	= PKMAKER.get_Byte( bBuffer );		// nISLEVELUP;			// 용사 탈출여부
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_Byte( bBuffer, nLEVEL );			// nLEVEL;				// 레벨
		PKMAKER.make_Long( bBuffer, nPOINT_H );			// nPOINT_H;			// 포인트 high
		PKMAKER.make_Long( bBuffer, nPOINT_L );			// nPOINT_L;			// 포인트 low
		PKMAKER.make_Long( bBuffer, nMIN_POINT_H );		// nMIN_POINT_H;		//최소 high
		PKMAKER.make_Long( bBuffer, nMIN_POINT_L );		// nMIN_POINT_L;		//최소 low
		PKMAKER.make_Long( bBuffer, nMAX_POINT_H );		// nMAX_POINT_H;		//최대 high
		PKMAKER.make_Long( bBuffer, nMAX_POINT_L );		// nMAX_POINT_L;		//최대 low
		PKMAKER.make_Byte( bBuffer, nISLEVELUP );		// nISLEVELUP;			// 용사 탈출여부
	}

	public void clear()
	{
		nLEVEL		= 0;
		nPOINT_H	= 0;
		nPOINT_L	= 0;
		nMIN_POINT_H	= 0;
		nMIN_POINT_L	= 0;
		nMAX_POINT_H	= 0;
		nMAX_POINT_L	= 0;
		nISLEVELUP	= 0;
	}
};

//--------------------------------------------------------------------
public class stGAMEROOMINFO
{
    public int		nNO;			// nNO			 // 게임룸 번호
    public string	szNAME;			// szNAME		 // 게임룸 명
    public string	szPWD;			// szPWD		// 게임룸 비밀번호
    public int		nCURCNT;		// nCURCNT		 // 현재참가 인원수
    public int		nMAXCNT;		// nMAXCNT		// 최대참가 인원수
    public int		nOPEN;			// nOPEN		 // 룸 오픈 0 : 대기 1 : 게임중
	
    public int		nSEX1;			// nSEX			// 사용자의 성별 남자 : 0, 여자 : 1
    public stPHOTO_INFO	stPHOTO1;		// stPHOTO		// 사용자의 사진.
    public int		nSEX2;			// nSEX			// 사용자의 성별 남자 : 0, 여자 : 1
    public stPHOTO_INFO	stPHOTO2;		// stPHOTO		// 사용자의 사진.
    public int		nSEX3;			// nSEX			// 사용자의 성별 남자 : 0, 여자 : 1
    public stPHOTO_INFO	stPHOTO3;		// stPHOTO		// 사용자의 사진.
    public int		nSEX4;			// nSEX			// 사용자의 성별 남자 : 0, 여자 : 1
    public stPHOTO_INFO	stPHOTO4;		// stPHOTO		// 사용자의 사진.
    public int		nSEX5;			// nSEX			// 사용자의 성별 남자 : 0, 여자 : 1
    public stPHOTO_INFO	stPHOTO5;		// stPHOTO		// 사용자의 사진.
	
    public int		nRULE1;			// 게임 여부
    public int		nRULE2;			// 용사 가능 여부 0:불가, 1:가능
    public int		nRULE3;			// 개인 정보 노출 여부 0:공개, 1:비공개
    public int		nRULE4;			// 매머드 전 여부 0:불가, 1: 가능
    public int		nRULE5;			//	3Up Three Down
    public int		nMIN_LIMIT_HI;
    public int		nMIN_LIMIT_LO;
    public int		nMAX_LIMIT_HI;
    public int		nMAX_LIMIT_LO;
    public int		nHIPANMONEY;		//상한가
    public int		nLOPANMONEY;		//하한가
    public int		nCURVIEWPEOPLE;		//현재 대기실내에 있는 사람의 숫자
    public int		nMAXVIEWPEOPLE;		//최대 대기실 볼 사람의 숫자
    public int		nJHMONEY;		//접속 상한가
    public int		nJLMONEY;		//접속 하한가
    public int		nIPBLOCK;		//IP차단여부
    
    /// <summary>
    /// The photo records are created here, because set and clear call into them and would fail on
    /// null references.
    /// </summary>
    public stGAMEROOMINFO()
    {
        nNO			= 0;
        szNAME			= string.Empty;
        szPWD			= string.Empty;
        nCURCNT			= 0;
        nMAXCNT			= 0;
        nOPEN			= 0;
        nSEX1			= 0;
        stPHOTO1 		= new stPHOTO_INFO();
        nSEX2			= 0;
        stPHOTO2 		= new stPHOTO_INFO();
        nSEX3			= 0;
        stPHOTO3 		= new stPHOTO_INFO();
        nSEX4			= 0;
        stPHOTO4 		= new stPHOTO_INFO();
        nSEX5			= 0;
        stPHOTO5 		= new stPHOTO_INFO();
        nRULE1			= 0;
        nRULE2			= 0;
        nRULE3			= 0;
        nRULE4			= 0;
        nRULE5			= 0;
        nMIN_LIMIT_HI		= 0;
        nMIN_LIMIT_LO		= 0;
        nMAX_LIMIT_HI		= 0;
        nMAX_LIMIT_LO		= 0;
        nHIPANMONEY		= 0;
        nLOPANMONEY		= 0;
        nCURVIEWPEOPLE		= 0;
        nMAXVIEWPEOPLE		= 0;
        nJHMONEY		= 0;
        nJLMONEY		= 0;
        nIPBLOCK		= 0;
    }

    ~stGAMEROOMINFO()
    {
        clear();
    }

    /// <summary>
    /// Field order and widths must match the server exactly. The room number is a long, while the
    /// counts and the open state are bytes, so counts above a byte's range cannot be carried.
    /// </summary>
    public void set( ByteBuffer[] bBuffer )
    {
        nNO			= PKMAKER.get_Long( bBuffer );		// nNO				 // 게임룸 번호
        szNAME			= PKMAKER.get_String( bBuffer );	// szNAME			 // 게임룸 명
        szPWD			= PKMAKER.get_String( bBuffer );	// szPWD			// 게임룸 비밀번호
        nCURCNT			= PKMAKER.get_Byte( bBuffer );		// nCURCNT			 // 현재참가 인원수
        nMAXCNT			= PKMAKER.get_Byte( bBuffer );		// nMAXCNT			// 최대참가 인원수
        nOPEN			= PKMAKER.get_Byte( bBuffer );		// nOPEN			 // 룸 오픈 0 : 대기 1 : 게임중
		
        // Each seat is read as a sex byte and then a photo record, repeated for five seats in
        // order.
        nSEX1			= PKMAKER.get_Byte( bBuffer );		// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO1.set( bBuffer );				// stPHOTO			// 사용자의 사진.
        nSEX2			= PKMAKER.get_Byte( bBuffer );		// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO2.set( bBuffer );				// stPHOTO			// 사용자의 사진.
        nSEX3			= PKMAKER.get_Byte( bBuffer );		// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO3.set( bBuffer );				// stPHOTO			// 사용자의 사진.
        nSEX4			= PKMAKER.get_Byte( bBuffer );		// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO4.set( bBuffer );				// stPHOTO			// 사용자의 사진.
        nSEX5			= PKMAKER.get_Byte( bBuffer );		// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO5.set( bBuffer );				// stPHOTO			// 사용자의 사진.
		
        // Five rule bytes come first, then four limit longs, which form min and max high/low
        // pairs.
        nRULE1			= PKMAKER.get_Byte( bBuffer );		// 게임 여부
        nRULE2			= PKMAKER.get_Byte( bBuffer );		// 용사 가능 여부 0:불가, 1:가능
        nRULE3			= PKMAKER.get_Byte( bBuffer );		// 개인 정보 노출 여부 0:공개, 1:비공개
        nRULE4			= PKMAKER.get_Byte( bBuffer );		// 매머드 전 여부 0:불가, 1: 가능
        nRULE5			= PKMAKER.get_Byte( bBuffer );		//	3Up Three Down
        nMIN_LIMIT_HI		= PKMAKER.get_Long( bBuffer );
        nMIN_LIMIT_LO		= PKMAKER.get_Long( bBuffer );
        nMAX_LIMIT_HI		= PKMAKER.get_Long( bBuffer );
        nMAX_LIMIT_LO		= PKMAKER.get_Long( bBuffer );
        nHIPANMONEY		= PKMAKER.get_Long( bBuffer );		//상한가
        nLOPANMONEY		= PKMAKER.get_Long( bBuffer );		//하한가
        // The current and maximum viewer counts are single bytes, unlike the money fields around
        // them.
        nCURVIEWPEOPLE		= PKMAKER.get_Byte( bBuffer );
        nMAXVIEWPEOPLE		= PKMAKER.get_Byte( bBuffer );		//최대 대기실 볼 사람의 숫자
        nJHMONEY		= PKMAKER.get_Long( bBuffer );		//접속 상한가
        nJLMONEY		= PKMAKER.get_Long( bBuffer );		//접속 하한가
        nIPBLOCK		= PKMAKER.get_Byte( bBuffer );		//IP차단여부
    }

    /// <summary>
    /// Mirrors set field for field. Adding a field to one without the other shifts every later
    /// field.
    /// </summary>
    public void get( ByteBuffer bBuffer )	
    {
        PKMAKER.make_Long( bBuffer, nNO );				// nNO				 // 게임룸 번호
        PKMAKER.make_String( bBuffer, szNAME );				// szNAME			 // 게임룸 명
        PKMAKER.make_String( bBuffer, szPWD );				// szPWD			// 게임룸 비밀번호
        PKMAKER.make_Byte( bBuffer, nCURCNT );				// nCURCNT			 // 현재참가 인원수
        PKMAKER.make_Byte( bBuffer, nMAXCNT );				// nMAXCNT			// 최대참가 인원수
        PKMAKER.make_Byte( bBuffer, nOPEN );				// nOPEN			 // 룸 오픈 0 : 대기 1 : 게임중
		
        PKMAKER.make_Byte( bBuffer, nSEX1 );				// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO1.get( bBuffer );					// stPHOTO			// 사용자의 사진.
        PKMAKER.make_Byte( bBuffer, nSEX2 );				// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO2.get( bBuffer );					// stPHOTO			// 사용자의 사진.
        PKMAKER.make_Byte( bBuffer, nSEX3 );				// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO3.get( bBuffer );					// stPHOTO			// 사용자의 사진.
        PKMAKER.make_Byte( bBuffer, nSEX4 );				// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO4.get( bBuffer );					// stPHOTO			// 사용자의 사진.
        PKMAKER.make_Byte( bBuffer, nSEX5 );				// nSEX				// 사용자의 성별 남자 : 0, 여자 : 1
        stPHOTO5.get( bBuffer );					// stPHOTO			// 사용자의 사진.
		
        PKMAKER.make_Byte( bBuffer, nRULE1 );				// 게임 여부
        PKMAKER.make_Byte( bBuffer, nRULE2 );				// 용사 가능 여부 0:불가, 1:가능
        PKMAKER.make_Byte( bBuffer, nRULE3 );				// 개인 정보 노출 여부 0:공개, 1:비공개
        PKMAKER.make_Byte( bBuffer, nRULE4 );				// 매머드 전 여부 0:불가, 1: 가능
        PKMAKER.make_Byte( bBuffer, nRULE5 );				//	3Up Three Down
        PKMAKER.make_Long( bBuffer, nMIN_LIMIT_HI );
        PKMAKER.make_Long( bBuffer, nMIN_LIMIT_LO );
        PKMAKER.make_Long( bBuffer, nMAX_LIMIT_HI );
        PKMAKER.make_Long( bBuffer, nMAX_LIMIT_LO );
        PKMAKER.make_Long( bBuffer, nHIPANMONEY );			//상한가
        PKMAKER.make_Long( bBuffer, nLOPANMONEY );			//하한가
        PKMAKER.make_Byte( bBuffer, nCURVIEWPEOPLE );			//현재 대기실내에 있는 사람의 숫자
        PKMAKER.make_Byte( bBuffer, nMAXVIEWPEOPLE );			//최대 대기실 볼 사람의 숫자
        PKMAKER.make_Long( bBuffer, nJHMONEY );				//접속 상한가
        PKMAKER.make_Long( bBuffer, nJLMONEY );				//접속 하한가
        PKMAKER.make_Byte( bBuffer, nIPBLOCK );				//IP차단여부
    }

  /// <summary>
  /// The nested photo records are cleared in place rather than replaced, so references held
  /// elsewhere stay valid.
  /// </summary>
  public void clear()
    {
        nNO				= 0;
        szNAME			= string.Empty;
        szPWD			= string.Empty;
        nCURCNT			= 0;
        nMAXCNT			= 0;
        nOPEN			= 0;
        nSEX1			= 0;
        stPHOTO1.clear();
        nSEX2			= 0;
        stPHOTO2.clear();
        nSEX3			= 0;
        stPHOTO3.clear();
        nSEX4			= 0;
        stPHOTO4.clear();
        nSEX5			= 0;
        stPHOTO5.clear();
        nRULE1			= 0;
        nRULE2			= 0;
        nRULE3			= 0;
        nRULE4			= 0;
        nRULE5			= 0;
        nMIN_LIMIT_HI		= 0;
        nMIN_LIMIT_LO		= 0;
        nMAX_LIMIT_HI		= 0;
        nMAX_LIMIT_LO		= 0;
        nHIPANMONEY		= 0;
        nLOPANMONEY		= 0;
        nCURVIEWPEOPLE		= 0;
        nMAXVIEWPEOPLE		= 0;
        nJHMONEY		= 0;
        nJLMONEY		= 0;
        nIPBLOCK		= 0;
    }
};
//---------------------------------------------------------------------
public class stLOBBYUSERINFO
{
    public string	szID;			// 사용자 ID
    public int		nSEX;
    public stLEVEL	stLV;			// 나의 정보
    public stPHOTO_INFO	stPHOTO;		// 사용자의 사진.
    public int		nHPOINT;		// 총포커비용 HIGH
    public int		nLPOINT;		// 총포커비용 LOW
    public int		nPOS;			// 사용자의 위치
    public int		nINVITE;		// 초대설정
    public int		nAWAYSET;		// 자리비움
    public int		nADMIN;			// 관리자 표시
    public int		nVIPTYPE;		// VIP 여부 표시
	
    /// <summary>
    /// The nested records are allocated up front because set and clear use them directly.
    /// </summary>
    public stLOBBYUSERINFO()
    {
        szID	= string.Empty;
        nSEX	= 0;
        stLV 	= new stLEVEL();
        stPHOTO = new stPHOTO_INFO();
        nHPOINT	= 0;
        nLPOINT	= 0;
        nPOS	= 0;
        nINVITE	= 0;
        nAWAYSET	= 0;
        nADMIN	= 0;
        nVIPTYPE = 0;
    }
	
    ~stLOBBYUSERINFO()
    {
        clear();
    }	

	/// <summary>
	/// The order is ID, sex, level record, photo record, two point longs, then five flag bytes. It
	/// must match get.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
    {
        szID		= PKMAKER.get_String( bBuffer );	// szID;			// 사용자 ID
        nSEX		= PKMAKER.get_Byte( bBuffer );		// nSEX;
        stLV.set( bBuffer );				// stLV;			// 사용자 정보
        stPHOTO.set( bBuffer );				// stPHOTO;			// 사진
        nHPOINT		= PKMAKER.get_Long( bBuffer );		// nHPOINT;			// 총포커비용 HIGH
        nLPOINT		= PKMAKER.get_Long( bBuffer );		// nLPOINT;			// 총포커비용 LOW
        nPOS		= PKMAKER.get_Byte( bBuffer );		// nPOS;			// 사용자의 위치
        nINVITE		= PKMAKER.get_Byte( bBuffer );		// nINVITE;			// 초대설정
        nAWAYSET		= PKMAKER.get_Byte( bBuffer );		// nAWAYSET;			// 자리비움
        nADMIN		= PKMAKER.get_Byte( bBuffer );		// nADMIN			// 관리자표식
        nVIPTYPE		= PKMAKER.get_Byte( bBuffer );		// nVIP				// VIPTYPE
    }
	
    public void get( ByteBuffer bBuffer )	
    {
        PKMAKER.make_String( bBuffer, szID );			// szID;			// 사용자 ID
        PKMAKER.make_Byte( bBuffer, nSEX );			// nSEX;
        stLV.get( bBuffer );				// stLV;			// 사용자 정보
        stPHOTO.get( bBuffer );				// stPHOTO;			// 사진
        PKMAKER.make_Long( bBuffer, nHPOINT );			// nHPOINT;			// 총포커비용 HIGH
        PKMAKER.make_Long( bBuffer, nLPOINT );			// nLPOINT;			// 총포커비용 LOW
        PKMAKER.make_Byte( bBuffer, nPOS );			// nPOS;			// 사용자의 위치
        PKMAKER.make_Byte( bBuffer, nINVITE );			// nINVITE;			// 초대설정
        PKMAKER.make_Byte( bBuffer, nAWAYSET );			// nAWAYSET;			// 자리비움
        PKMAKER.make_Byte( bBuffer, nADMIN );			// nADMIN			// 관리자표식
        PKMAKER.make_Byte( bBuffer, nVIPTYPE );		// nVIP				// VIPTYPE
    }

    public void clear()
    {
        szID			= string.Empty;
        nSEX			= 0;
        stLV.clear();
        stPHOTO.clear();
        nHPOINT			= 0;
        nLPOINT			= 0;
        nPOS			= 0;
        nINVITE			= 0;
        nAWAYSET			= 0;
        nADMIN			= 0;
        nVIPTYPE		= 0;
    }
	
	
};

//---------------------------------------------------------------------	

public class stCHANNELLISTINFO
{
	public string		szSERVERNAME;		// 서버이름
	public int		nCHNO;			// 채널번호
	public int		nCURUSER;		// 현재사용자
	public int		nMAXUSER;		// 최대사용자
	public string		szSERVERIP;		// IP
	public int		nPORT;			// 서버포트
	public int		nENTRY;			// 입장가능 여부 진입 0:불가 1:가능
	
	public stCHANNELLISTINFO()
	{
		szSERVERNAME	= string.Empty;
		nCHNO		= 0;
		nCURUSER	= 0;
		nMAXUSER	= 0;
		szSERVERIP	= string.Empty;
		nPORT		= 0;
		nENTRY		= 0;
	}
	
	~stCHANNELLISTINFO()
	{
		clear();
	}
	
	/// <summary>
	/// The channel number is a byte but the port is a long, so the widths differ even between
	/// adjacent numeric fields.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{		
		szSERVERNAME	= PKMAKER.get_String( bBuffer );	// szSERVERNAME;	// 서버이름
		nCHNO		= PKMAKER.get_Byte( bBuffer );		// nCHNO;			// 채널번호
		nCURUSER	= PKMAKER.get_Long( bBuffer );		// nCURUSER;		// 현재사용자
		nMAXUSER	= PKMAKER.get_Long( bBuffer );		// nMAXUSER;		// 최대사용자
		szSERVERIP	= PKMAKER.get_String( bBuffer );
		nPORT		= PKMAKER.get_Long( bBuffer );		// nPORT;			// 서버포트
		nENTRY		= PKMAKER.get_Byte( bBuffer );		// nENTRY;			// 입장가능 여부 진입 0:불가 1:가능
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_String( bBuffer, szSERVERNAME );	// szSERVERNAME;	// 서버이름
		PKMAKER.make_Byte( bBuffer, nCHNO );		// nCHNO;			// 채널번호
		PKMAKER.make_Long( bBuffer, nCURUSER );		// nCURUSER;		// 현재사용자
		PKMAKER.make_Long( bBuffer, nMAXUSER );		// nMAXUSER;		// 최대사용자
		PKMAKER.make_String( bBuffer, szSERVERIP );	// szSERVERIP;		// IP
		PKMAKER.make_Long( bBuffer, nPORT );		// nPORT;			// 서버포트
		PKMAKER.make_Byte( bBuffer, nENTRY );		// nENTRY;			// 입장가능 여부 진입 0:불가 1:가능
	}

	public void clear()
	{
		szSERVERNAME	= string.Empty;
		nCHNO		= 0;
		nCURUSER	= 0;
		nMAXUSER	= 0;
		szSERVERIP	= string.Empty;
		nPORT		= 0;
		nENTRY		= 0;
	}
};

//---------------------------------------------------------------------
public class stCHANNELNAMELIST
{
    public int		nCHLVL;			// 레벨
    public string	szCHNAME;		// 이름
    public int		nENTRY;			// 입장가능 여부 진입 0:불가 1:가능

    public stCHANNELNAMELIST()
    {
        nCHLVL		= 0;
        szCHNAME		= string.Empty;
        nENTRY		= 0;
    }

    ~stCHANNELNAMELIST()
    {
        clear();
    }

    public void set( ByteBuffer[] bBuffer )
    {
        nCHLVL		= PKMAKER.get_Byte( bBuffer );		// nCHLVL;			// 레벨
        szCHNAME		= PKMAKER.get_String( bBuffer );	// szCHNAME;			// 이름
        nENTRY		= PKMAKER.get_Byte( bBuffer );		// nENTRY;			// 입장가능 여부 진입 0:불가 1:가능
    }

    public void get( ByteBuffer bBuffer )	
    {
        PKMAKER.make_Byte( bBuffer, nCHLVL );			// nCHLVL;			// 레벨
        PKMAKER.make_String( bBuffer, szCHNAME );		// szCHNAME;		// 이름
        PKMAKER.make_Byte( bBuffer, nENTRY );			// nENTRY;			// 입장가능 여부 진입 0:불가 1:가능
    }

    public void clear()
    {
        nCHLVL		= 0;
        szCHNAME		= string.Empty;
        nENTRY		= 0;
    }
};

//---------------------------------------------------------------------
public class stITEMLIST
{
	public int		nCODE;			// 아이템 코드
	public int		nISUSE;			// 사용 상태
	public int		nITEMSEQ;		// 아이템 구매 시퀀스
	public int		nHOUR;			// 아이템 사용 시간
	public int		nMINUTE;		// 아이템 사용 분시간
	public string	szITEMVALIDTIME;	// 아이템 사용 여부
	public int		nVIPTYPE;		// 아이템 종류...대상이 vip 이다...
	public stITEMLIST()
	{
		nCODE = 0;
		nISUSE = 0;
		nITEMSEQ = 0;
		nHOUR = 0;
		nMINUTE = 0;
		szITEMVALIDTIME = string.Empty;
		nVIPTYPE = 0;	
	}
	
	~stITEMLIST()
	{
		clear();
	}	
	
	public void set( ByteBuffer[] bBuffer )
	{
		nCODE		= PKMAKER.get_Byte( bBuffer );		// nCODE;			// 아이템 코드
		nISUSE		= PKMAKER.get_Byte( bBuffer );		// nISUSE;			// 사용 상태
		nITEMSEQ	= PKMAKER.get_Long( bBuffer );		// nITEMSEQ;		// 아이템 구매 시퀀스
		nHOUR		= PKMAKER.get_Long( bBuffer );		// nHOUR;			// 아이템 사용 시간
		nMINUTE		= PKMAKER.get_Long( bBuffer );		// nMINUTE;			// 아이템 사용 분시간
		szITEMVALIDTIME	= PKMAKER.get_String( bBuffer );	// szITEMVALIDTIME;		// 아이템 사용 여부
		// The VIP type byte comes last on the wire and must stay last in get as well.
		nVIPTYPE	= PKMAKER.get_Byte( bBuffer );
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_Byte( bBuffer, nCODE );			// nCODE;			// 아이템 코드
		PKMAKER.make_Byte( bBuffer, nISUSE );			// nISUSE;			// 사용 상태
		PKMAKER.make_Long( bBuffer, nITEMSEQ );			// nITEMSEQ;		// 아이템 구매 시퀀스
		PKMAKER.make_Long( bBuffer, nHOUR );		// nHOUR;			// 아이템 사용 시간
		PKMAKER.make_Long( bBuffer, nMINUTE );		// nMINUTE;			// 아이템 사용 분시간
		PKMAKER.make_String( bBuffer, szITEMVALIDTIME );	// szITEMVALIDTIME;		// 아이템 사용 여부
		PKMAKER.make_Byte( bBuffer, nVIPTYPE );
	}

	public void clear()
	{
		nCODE = 0;
		nISUSE = 0;
		nITEMSEQ = 0;
		nHOUR = 0;
		nMINUTE = 0;
		szITEMVALIDTIME = string.Empty;	
		nVIPTYPE = 0;
	}
};

//---------------------------------------------------------------------
public class stANTE_INFO
{
	public int	nANTE_H;		// 판돈 h
	public int	nANTE_L;		// 판돈 l
	/// <summary>
	/// Per the field comment, this index selects the stake unit, such as 10000 or 100.
	/// </summary>
	public int	nINDEX;		// 판돈 단위 index (kr - 10000, us - 100)
	public int	nMIN_H;		// 최소 h
	public int	nMIN_L;		// 최소 l
	public int	nMAX_H;		// 최대 h
	public int	nMAX_L;		// 최대 l
	public int	nANTE_X2;	
	public int	nDEFAULT_ANTE;
	
	public stANTE_INFO()
	{
		nANTE_H = 0;
		nANTE_L = 0;
		nINDEX = 0;
		nMIN_H = 0;
		nMIN_L = 0;
		nMAX_H = 0;
		nMAX_L = 0;
		nANTE_X2 = 0;
		nDEFAULT_ANTE = 0;
	}
	
	~stANTE_INFO()
	{
		clear();
	}
	
	/// <summary>
	/// The order is seven longs, then two bytes. nANTE_X2 and nDEFAULT_ANTE are single bytes, not
	/// longs.
	/// </summary>
	public void set( ByteBuffer[] bBuffer )
	{
		nANTE_H		= PKMAKER.get_Long( bBuffer );
		nANTE_L		= PKMAKER.get_Long( bBuffer );
		nINDEX		= PKMAKER.get_Long( bBuffer );
		nMIN_H		= PKMAKER.get_Long( bBuffer );
		nMIN_L		= PKMAKER.get_Long( bBuffer );
		nMAX_H		= PKMAKER.get_Long( bBuffer );
		nMAX_L		= PKMAKER.get_Long( bBuffer );
		nANTE_X2		= PKMAKER.get_Byte( bBuffer );
		nDEFAULT_ANTE	= PKMAKER.get_Byte( bBuffer );
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_Long( bBuffer, nANTE_H );
		PKMAKER.make_Long( bBuffer, nANTE_L );
		PKMAKER.make_Long( bBuffer, nINDEX );
		PKMAKER.make_Long( bBuffer, nMIN_H );
		PKMAKER.make_Long( bBuffer, nMIN_L );
		PKMAKER.make_Long( bBuffer, nMAX_H );
		PKMAKER.make_Long( bBuffer, nMAX_L );
		PKMAKER.make_Byte( bBuffer, nANTE_X2 );
		PKMAKER.make_Byte( bBuffer, nDEFAULT_ANTE );
	}

	public void clear()
	{
		nANTE_H = 0;
		nANTE_L = 0;
		nINDEX = 0;
		nMIN_H = 0;
		nMIN_L = 0;
		nMAX_H = 0;
		nMAX_L = 0;
		nANTE_X2 = 0;
		nDEFAULT_ANTE = 0;
	}
};

//---------------------------------------------------------------------
public class stGOLD_ITEM
{
	public string 	szCODE;
	public int 	nONCASH;
	public int 	nGOLD_H;
	public int 	nGOLD_L;	
	
	public stGOLD_ITEM() {
		szCODE = string.Empty;
		nONCASH = 0;
		nGOLD_H = 0;
		nGOLD_L = 0;
	}
	~stGOLD_ITEM() {
		clear();
	}
	
	public void set( ByteBuffer[] bBuffer ) {
		szCODE = PKMAKER.get_String(bBuffer);
		nONCASH = PKMAKER.get_Long(bBuffer);
		nGOLD_H = PKMAKER.get_Long(bBuffer);
		nGOLD_L = PKMAKER.get_Long(bBuffer);
	}
	public void get( ByteBuffer bBuffer ) {
		PKMAKER.make_String( bBuffer, szCODE );
		PKMAKER.make_Long( bBuffer, nONCASH );
		PKMAKER.make_Long( bBuffer, nGOLD_H );
		PKMAKER.make_Long( bBuffer, nGOLD_L );
	}
	public void clear () {
		szCODE = string.Empty;
		nONCASH = 0;
		nGOLD_H = 0;
		nGOLD_L = 0;
	}
}

//---------------------------------------------------------------------
public class stSMS_ONCASH
{
	public string	szSMSNUM;		// 발송 번수
	public string	szSMSTEXT;		// 발송 문구
	public int	nSALE_VALUE;	// 충전 금액 
	public int	nONCASH;		// 온케시 지급액
	public stSMS_ONCASH()
	{
		szSMSNUM 	= string.Empty;
		szSMSTEXT 	= string.Empty;
		nSALE_VALUE	= 0;
		nONCASH		= 0;
	}
	
	~stSMS_ONCASH()
	{
		clear();
	}
	
	public void set( ByteBuffer[] bBuffer )
	{
		szSMSNUM	= PKMAKER.get_String( bBuffer );
		szSMSTEXT	= PKMAKER.get_String( bBuffer );
		nSALE_VALUE	= PKMAKER.get_Long( bBuffer );
		nONCASH		= PKMAKER.get_Long( bBuffer );
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_String( bBuffer, szSMSNUM );
		PKMAKER.make_String( bBuffer, szSMSTEXT );
		PKMAKER.make_Long( bBuffer, nSALE_VALUE );
		PKMAKER.make_Long( bBuffer, nONCASH );
	}

	public void clear()
	{
		szSMSNUM 	= string.Empty;
		szSMSTEXT 	= string.Empty;
		nSALE_VALUE	= 0;
		nONCASH		= 0;
	}
};

//---------------------------------------------------------------------
public class stTRANSAC_INFO
{
	// 거래ID
	public string	szTRANSACID; // 서버로 보낼 때 필요한 유효성 값, 핸상 유니크한 키 값
	
	public stTRANSAC_INFO()
	{
		szTRANSACID = string.Empty;
	}

	~stTRANSAC_INFO()
	{
		clear();
	}	
	
	public void set( ByteBuffer[] bBuffer )
	{
		szTRANSACID = PKMAKER.get_String( bBuffer );
	}
	
	public void get( ByteBuffer bBuffer )	
	{
		PKMAKER.make_String( bBuffer, szTRANSACID );
	}

	public void clear()
	{
		szTRANSACID = string.Empty;
	}
};

//-------------------------------------------------------
public class R_CONNECTED
{
	public R_CONNECTED(ByteBuffer[] bBuffer)
	{
	}

	~R_CONNECTED()
	{
		clear();
	}
	
	public void clear()
	{
	}
};

//-------------------------------------------------------
// Connect Request/Response : 접속요청
public class S_CONNECTREQUEST
{
	public string		szID;			// 사용자 ID
	public string		szPWD;			// 사용자 암호
	public int		nCHANNELNO;		// 선택한 채널번호
	public int		nINVITESETUP;		// 초대설정
	public int		nALLMESSAGE;		// 전체채팅 설정 : 0 지금하지 않음,  1 : 전체설정, 2 ~ : 방장, 관리자의 글만
	public int		nGAMEMESSAGE;		// 게임말 설정 :  0 지금하지 않음,  1 : 전체설정, 2 ~ : 방장, 관리자의 글만
	public int		nVOICENUM;		// 게임 선택한 사운드 명
	public int		nAVTIDX;		// 아바타 인덱스
	public string		szVERSION;		// 버젼제시유무
	public string		szPROVIDEID;		// 사이트의 프로바이드 아이디

	public S_CONNECTREQUEST()
	{
		szID		= string.Empty;
		szPWD		= string.Empty;
		nCHANNELNO 	= 0;
		nINVITESETUP 	= 0;
		nALLMESSAGE 	= 0;
		nGAMEMESSAGE 	= 0;
		nVOICENUM 	= 0;
		nAVTIDX 	= 0;
		szVERSION 	= string.Empty;
		szPROVIDEID = string.Empty;
	}

	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();
		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szPWD );
		// The channel number and the five settings after it are each sent as one byte, so values
		// above a byte's range cannot be sent.
		PKMAKER.make_Byte( bBuffer, nCHANNELNO );
		PKMAKER.make_Byte( bBuffer, nINVITESETUP );
		PKMAKER.make_Byte( bBuffer, nALLMESSAGE );
		PKMAKER.make_Byte( bBuffer, nGAMEMESSAGE );
		PKMAKER.make_Byte( bBuffer, nVOICENUM );
		PKMAKER.make_Byte( bBuffer, nAVTIDX );
		PKMAKER.make_String( bBuffer, szVERSION );
		PKMAKER.make_String( bBuffer, szPROVIDEID );
		
		// Message id 1002 carries the login request. The server expects exactly this field order.
		GameSocket.WritePacket( (int)PK.S_CONNECTREQUEST, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_CONNECTREQUEST()
	{
		clear();
	}
	
	public void clear()
	{
		szID		= string.Empty;
		szPWD		= string.Empty;
		nCHANNELNO 	= 0;
		nINVITESETUP 	= 0;
		nALLMESSAGE 	= 0;
		nGAMEMESSAGE 	= 0;
		nVOICENUM 	= 0;
		nAVTIDX 	= 0;
		szVERSION 	= string.Empty;
		szPROVIDEID 	= string.Empty;
	}
};

/// <summary>
/// Login response. The nested level and photo records are created and then read inline at their
/// exact positions in the stream.
/// </summary>
public class R_CONNECTREQUEST
{
    public string	szID;			// 사용자 ID
    public int		nCHLVL;			// 채널 지정 레벨
    public string	szUSERIP;
    public stLEVEL	stLV;			// 사용자 레벨
    public stPHOTO_INFO	stPHOTO;		// 사용자의 사진.
    public int		nSEX;			// 사용자의 성별 남자 : 0, 여자 : 1
    public int		nHPOINT;		// 총포커비용 HIGH
    public int		nLPOINT;		// 총포커비용 LOW
    public int		nGAME;			// 게임수
    public int		nWIN;			// 승리
    public int		nLOSE;			// 패배
    public int		nMYROOMCNT;		// 내방갯수
    public string	szCHNNAME;		// 채널이름
    public int		nGONGJITYPE;		// 은밀 공지사항
    public string	szGONGJIMEMO;		// 공지사항 메모
    public int		nISDISCONNECTED;	// 이탈여부
    public int		nISADMIN;		// 로그인 사용자의 관리자여부
    public int		nCOMNUM;		// 내가 있는 대기실 커뮤니티 방 숫자
    public int		nVIPTYPE;		// VIPTYPE
    public int		nCHANGE_PWD;		//암호1234 변경여부
    public int		nUPDATE;		//업데이트 진행여부
    public int		nNICKSET;		//닉변경 설정 여부

	public R_CONNECTREQUEST(ByteBuffer[] bBuffer)
	{
		szID 		= PKMAKER.get_String( bBuffer );	// szID
		nCHLVL 		= PKMAKER.get_Byte( bBuffer );		// 채널 지정 레벨
		szUSERIP 	= PKMAKER.get_String( bBuffer );
		// The record is allocated just before it is read, because the constructor is the only
		// place the nested records are created.
		stLV		= new stLEVEL();						// 사용자 레벨
		stLV.set( bBuffer );						// stLV
		stPHOTO 	= new stPHOTO_INFO();					// 사용자의 사진.
		stPHOTO.set( bBuffer );						// stPHOTO
		nSEX 		= PKMAKER.get_Byte( bBuffer );		// 사용자의 성별 남자 : 0, 여자 : 1
		nHPOINT 	= PKMAKER.get_Long( bBuffer );		// 총포커비용 HIGH
		nLPOINT 	= PKMAKER.get_Long( bBuffer );		// 총포커비용 LOW
		nGAME 		= PKMAKER.get_Long( bBuffer );		// 게임수
		nWIN 		= PKMAKER.get_Long( bBuffer );		// 승리
		nLOSE 		= PKMAKER.get_Long( bBuffer );		// 패배
		nMYROOMCNT 	= PKMAKER.get_Long( bBuffer );		// 내방갯수
		szCHNNAME 	= PKMAKER.get_String( bBuffer );	// 채널이름
		nGONGJITYPE  	= PKMAKER.get_Byte( bBuffer );		// 은밀 공지사항
		szGONGJIMEMO 	= PKMAKER.get_String( bBuffer );	// 공지사항 메모
		nISDISCONNECTED = PKMAKER.get_Byte( bBuffer );		// 이탈여부
		nISADMIN 		= PKMAKER.get_Byte( bBuffer );		// 로그인 사용자의 관리자여부
		nCOMNUM 		= PKMAKER.get_Byte( bBuffer );		// 내가 있는 대기실 커뮤니티 방 숫자
		// According to the field comment, the VIP type ranges from 0 to 3.
		nVIPTYPE 		= PKMAKER.get_Byte( bBuffer );		// VIP 타입 0:일반, 1:우수, 2:vip, 3:laaa
		// According to the field comment, 0 means a security code, 1 means a password change and 2
		// means a normal user.
		nCHANGE_PWD		= PKMAKER.get_Byte( bBuffer );		//0:보안코드 1:암호변경 2:정상사용자
		nUPDATE			= PKMAKER.get_Byte( bBuffer );		//업데이트 진행여부 0: 암호1234에 접속시
															//1. 업데이트 진행중 사용자
															//2. 정상사용자
		nNICKSET 		= PKMAKER.get_Byte( bBuffer );		//닉변경 설정 여부 0:정상 1:닉변경창 출력
	}
	
	~R_CONNECTREQUEST()
	{
		clear();
	}
	
	/// <summary>
	/// This dereferences stLV and stPHOTO, which the constructor always assigns.
	/// </summary>
	public void clear()
	{
		szID 		= string.Empty;
		nCHLVL 		= 0;
		szUSERIP 	= string.Empty;
		stLV.clear();
		stPHOTO.clear();
		nSEX 		= 0;
		nHPOINT 	= 0;
		nLPOINT 	= 0;
		nGAME 		= 0;
		nWIN 		= 0;
		nLOSE 		= 0;
		nMYROOMCNT 	= 0;
		szCHNNAME 	= string.Empty;
		nGONGJITYPE 	= 0;
		szGONGJIMEMO 	= string.Empty;
		nISDISCONNECTED 	= 0;
		nISADMIN 		= 0;
		nCOMNUM 		= 0;
		nVIPTYPE 		= 0;
		nCHANGE_PWD 	= 0;
		nUPDATE 		= 0;
		nNICKSET 		= 0;
	}
};

/// <summary>
/// Login failure response that carries only an error message string.
/// </summary>
public class R_CONNECTREQUESTERROR
{
	public string	szERRMSG;			// 에러 메세지
	
	public R_CONNECTREQUESTERROR(ByteBuffer[] bBuffer)
	{
		szERRMSG = PKMAKER.get_String( bBuffer );	// szERRMSG
	}
	
	~R_CONNECTREQUESTERROR()
	{
		clear();
	}
	
	public void clear()
	{
		szERRMSG = string.Empty;
	}
};

//-------------------------------------------------------
// Disconnected Request/Response : 서버에 의한 강제 접속 끊기
public class S_DISCONNECTED
{	
	public S_DISCONNECTED()
	{
	}
	
	public void send()
	{		
		ByteBuffer bBuffer = new ByteBuffer();
		GameSocket.WritePacket( (int)PK.S_DISCONNECTED, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_DISCONNECTED()
	{
		clear();
	}
	
	public void clear()
	{
	}
};

//-------------------------------------------------------
// Ping
public class S_PING
{	
	public S_PING()
	{
	}
	
	public void send()
	{		
		ByteBuffer bBuffer = new ByteBuffer();
		GameSocket.WritePacket( (int)PK.S_PING, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_PING()
	{
		clear();
	}
	
	public void clear()
	{
	}
};
