/*
 * Request and reply packet classes for a game client: pet mixing, item purchase, game start and
 * result, user and my-page info, and one-to-one, push and broadcast messages. Each S_ class fills
 * public fields, resets them through clear in its constructor, and has send write them one by one
 * into a ByteBuffer through PKMAKER before passing the bytes, the buffer's _nAddPos and a packet
 * code to GameSocket.WritePacket. Each R_ class takes the received ByteBuffer array and reads its
 * fields in a fixed sequence, with nested st records reading themselves through set on the same
 * buffer and each list preceded by its count. LTEXTMSG and LTEXTUI are static string tables,
 * loaded lazily from text resources chosen by the current language.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Parses the pet-mix preview reply: a nested pet record followed by six values read with get_Long.
/// </summary>
public class R_INFO_PETMIXPREVIEWREQ_R
{
    public stINFO_PET_R stMIXPET;//조합 펫 정보
	/// <summary>
	/// Each _H/_L pair is kept as two separate ints; nothing in this class combines them into one
	/// number.
	/// </summary>
	public int nCOIN_H;	//화폐 상위
	public int nCOIN_L;	//화폐 하위
	public int nMAINIDX_H;		// 주 펫 인덱스
	public int nMAINIDX_L;		// 주 펫 인덱스
	public int nMIXIDX_H;// 재료 펫 인덱스
	public int nMIXIDX_L;// 재료 펫 인덱스

	/// <summary>
	/// Reads strictly in sequence from the shared buffer array, so stMIXPET.set must consume
	/// exactly the pet record before the coin pair is read; reordering these lines would shift
	/// every later field.
	/// </summary>
	public R_INFO_PETMIXPREVIEWREQ_R( ByteBuffer[] bBuffer )
	{
		stMIXPET	= new stINFO_PET_R();
		stMIXPET.set( bBuffer );
		nCOIN_H		= PKMAKER.get_Long( bBuffer );
		nCOIN_L		= PKMAKER.get_Long( bBuffer );
		nMAINIDX_H	= PKMAKER.get_Long( bBuffer );
		nMAINIDX_L	= PKMAKER.get_Long( bBuffer );
		nMIXIDX_H	= PKMAKER.get_Long( bBuffer );
		nMIXIDX_L	= PKMAKER.get_Long( bBuffer );
	}

	~R_INFO_PETMIXPREVIEWREQ_R()
	{
	}

	/// <summary>
	/// stMIXPET is cleared through its own clear rather than replaced, so the same object stays
	/// attached after a reset.
	/// </summary>
	public void clear()
	{
		stMIXPET.clear();
		nCOIN_H		= 0;
		nCOIN_L		= 0;
		nMAINIDX_H	= 0;
		nMAINIDX_L	= 0;
		nMIXIDX_H	= 0;
		nMIXIDX_L	= 0;
	}
}

/// <summary>
/// Builds the pet-mix request; because the constructor calls clear, every string field starts as
/// string.Empty instead of null.
/// </summary>
public class S_INFO_PETMIXREQ_R
{
	public string	    szID;	
	public string	    szSID;	
	public int	        nLANG;	
	public string	    szGAMECODE;	
	public int	        nMAINIDX_H;		// 주 펫 인덱스
	public int	        nMAINIDX_L;		// 주 펫 인덱스
	public int	        nMIXIDX_H;// 재료 펫 인덱스
	public int	        nMIXIDX_L;// 재료 펫 인덱스

	public S_INFO_PETMIXREQ_R()
	{
		clear();
	}

	/// <summary>
	/// The order of writes is the packet layout: id, session id, language as a single byte, game
	/// code, then the main and material pet index pairs, each H before L.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );
		PKMAKER.make_Long( bBuffer, nMAINIDX_H );
		PKMAKER.make_Long( bBuffer, nMAINIDX_L );
		PKMAKER.make_Long( bBuffer, nMIXIDX_H );
		PKMAKER.make_Long( bBuffer, nMIXIDX_L );

		// The packet code is a literal here, while the message classes below take theirs from the
		// PK enum.
		GameSocket.WritePacket( 4221, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_PETMIXREQ_R()
	{
	}

	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nMAINIDX_H	= 0;
		nMAINIDX_L	= 0;
		nMIXIDX_H	= 0;
		nMIXIDX_L	= 0;
	}
}

public class R_INFO_PETMIXREQ_R
{
    public int nISSUCCESS;
	//조합결과펫정보
	public stINFO_PETRESULT_R stRESULTPET;
    //캐릭 + 펫 교체 목록[현재 내가 가진 펫 리스트 - 사용 가능펫 n마리
    public List<stINFO_PET_R> lPETLIST;//nPETLISTCNT
    public int nCOIN_H;
    public int nCOIN_L;

	/// <summary>
	/// nISSUCCESS comes first as one byte, then the result pet record, then a count-prefixed pet
	/// list, then the coin pair.
	/// </summary>
	public R_INFO_PETMIXREQ_R( ByteBuffer[] bBuffer )
	{
		nISSUCCESS	= PKMAKER.get_Byte( bBuffer );
		stRESULTPET	= new stINFO_PETRESULT_R();
		stRESULTPET.set( bBuffer );

		lPETLIST = new List<stINFO_PET_R>();
		// The count is taken from the buffer. Example: a count of 3 makes the loop consume three
		// pet records before nCOIN_H is read; a count of 0 leaves lPETLIST empty but still
		// allocated, which clear relies on.
		int nPETLISTCNT = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nPETLISTCNT; i++ )
		{
			stINFO_PET_R stPet = new stINFO_PET_R();
			stPet.set( bBuffer );
			lPETLIST.Add( stPet );
		}

		nCOIN_H		= PKMAKER.get_Long( bBuffer );
		nCOIN_L		= PKMAKER.get_Long( bBuffer );
	}

	~R_INFO_PETMIXREQ_R()
	{
	}

	/// <summary>
	/// Clears each pet record before emptying the list; the list object itself is kept, so it is
	/// never null after construction.
	/// </summary>
	public void clear()
	{
		nISSUCCESS	= 0;
		stRESULTPET.clear();
		foreach( stINFO_PET_R stPet in lPETLIST )
			stPet.clear();
		lPETLIST.Clear();
		nCOIN_H		= 0;
		nCOIN_L		= 0;
	}
}

public class S_INFO_ITEMBUYREQ_R
{
	public string	    szID;	
	public string	    szSID;	
	public int	        nLANG;	
	public string	    szGAMECODE;	
	public int	        nITEMCODE;	

	public S_INFO_ITEMBUYREQ_R()
	{
		clear();
	}

	/// <summary>
	/// Same leading fields as the other requests, followed only by the item code written with
	/// make_Long.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );
		PKMAKER.make_Long( bBuffer, nITEMCODE );

		GameSocket.WritePacket( 4223, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_ITEMBUYREQ_R()
	{
	}

	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nITEMCODE	= 0;
	}
}

public class R_INFO_ITEMBUYREQ_R
{
	//사용 가능 아이템 목록
	public List<stINFO_GAMEITEM_R> lITEMS;	//nITEMCNT
	public int nCOIN_H;	//화폐 상위
	public int nCOIN_L;	//화폐 하위

	/// <summary>
	/// A count-prefixed item list is read before the coin pair; the list is allocated even when the
	/// count is 0.
	/// </summary>
	public R_INFO_ITEMBUYREQ_R( ByteBuffer[] bBuffer )
	{
		lITEMS = new List<stINFO_GAMEITEM_R>();
		int nITEMCNT = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nITEMCNT; i++ )
		{
			stINFO_GAMEITEM_R stItem = new stINFO_GAMEITEM_R();
			stItem.set( bBuffer );
			lITEMS.Add( stItem );
		}

		nCOIN_H		= PKMAKER.get_Long( bBuffer );
		nCOIN_L		= PKMAKER.get_Long( bBuffer );
	}

	~R_INFO_ITEMBUYREQ_R()
	{
	}

	/// <summary>
	/// Each item is cleared before the list is emptied, matching the pattern of the other reply
	/// classes.
	/// </summary>
	public void clear()
	{
		foreach( stINFO_GAMEITEM_R stItem in lITEMS )
			stItem.clear();
		lITEMS.Clear();
		nCOIN_H		= 0;
		nCOIN_L		= 0;
	}
}


public class S_INFO_GAMESTART_R
{
	public string	    szID;//사용자 아이디	
	public string	    szSID;//SessionID	
	public int	        nLANG;//안드로이드랑 IOS 플레피케이션 쪽에서 언어코드를 숫자로 보내줌으로 우리게임에서는 숫자형 그에 대한 상응하는 언어코드가 정의되어 서버와 약속되어있음	
	public string	    szGAMECODE;//안드로이드 패키지 네임인데 IOS 가 방법을 몰라 임의로 지정된 id	
	public int	        nDEVICETYPE;//1 IOS 2안드로이드

	public S_INFO_GAMESTART_R()
	{
		clear();
	}

	/// <summary>
	/// nDEVICETYPE goes out as a single byte after the game code and is the last field of the start
	/// request.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );
		PKMAKER.make_Byte( bBuffer, nDEVICETYPE );

		GameSocket.WritePacket( 4225, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_GAMESTART_R()
	{
	}

	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szGAMECODE	= string.Empty;
		nDEVICETYPE	= 0;
	}
}

/// <summary>
/// Parses the game-start reply: the player's fleet record, six count-prefixed data lists and a
/// scalar tail with the game index, play counts and month string.
/// </summary>
public class R_INFO_GAMESTART_R
{
	//내 전함 정보
	public stINFO_GAMEFLEETINFO_R stMYFLEET;

	//몬스터 데이터(기본 등장 비율 등 포함)[MONSTERMAX 만큼]
	public List<stINFO_MONSTERINFO_R>	lMONSTERDATA;
	//아이템 데이터(드랍 비율 포함)[ITEMMAX 만큼]
	public List<stINFO_DROPITEMDATA_R>	lDROPITEMDATA;//몬스터가 먹었을때 뜰 아이템드랍률
	//이동 속도 데이터[MOVESPDMAX 만큼]
	public List<stINFO_MOVESPDDATA_R>	lMOVESPDDATA;
	//점수 배율 데이터[SCOREMULTIMAX 만큼]
	public List<stINFO_SCOREMULTIDATA_R>	lMULTIPLEDATA;
	//피버 관련 데이터[FEVERINFOMAX 만큼]
	public List<stINFO_FEVERINFO_R>	lFEVERDATA;
	//착용 아이템 정보[USINGITEMMAX 만큼]
	public List<stINFO_GAMEITEM_R>	lUSINGITEM;

	//게임 회차 식별값
	public int 	nGAMEIDX_H;//값이 큰경우 패킷을 상위바이트, 하위바이트로 쪼개서 보낼때(1바이드씩)
	public int 	nGAMEIDX_L;


	//게임 총 회차값
	public int	nMAXGAMECNT;//게임 총 수행 횟수
	//게임 현재 회차값
	public int	nCURGAMECNT;//게임 현재 수행 횟수 
	//서버날짜(월) : 주간 베스트에서 사용
	public string    szMONTH;

	/// <summary>
	/// The lists follow the fleet record in a fixed order: monsters, drop items, move speeds, score
	/// multipliers, fever data, equipped items. nCnt is reused for every count, so each loop must
	/// finish before the next count is read.
	/// </summary>
	public R_INFO_GAMESTART_R( ByteBuffer[] bBuffer )
	{
		stMYFLEET = new stINFO_GAMEFLEETINFO_R();
		stMYFLEET.set( bBuffer );

		int nCnt = 0;

		lMONSTERDATA = new List<stINFO_MONSTERINFO_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_MONSTERINFO_R stMonster = new stINFO_MONSTERINFO_R();
			stMonster.set( bBuffer );
			lMONSTERDATA.Add( stMonster );
		}

		lDROPITEMDATA = new List<stINFO_DROPITEMDATA_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_DROPITEMDATA_R stDropItem = new stINFO_DROPITEMDATA_R();
			stDropItem.set( bBuffer );
			lDROPITEMDATA.Add( stDropItem );
		}

		lMOVESPDDATA = new List<stINFO_MOVESPDDATA_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_MOVESPDDATA_R stMoveSpd = new stINFO_MOVESPDDATA_R();
			stMoveSpd.set( bBuffer );
			lMOVESPDDATA.Add( stMoveSpd );
		}

		lMULTIPLEDATA = new List<stINFO_SCOREMULTIDATA_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_SCOREMULTIDATA_R stMulti = new stINFO_SCOREMULTIDATA_R();
			stMulti.set( bBuffer );
			lMULTIPLEDATA.Add( stMulti );
		}

		lFEVERDATA = new List<stINFO_FEVERINFO_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_FEVERINFO_R stFever = new stINFO_FEVERINFO_R();
			stFever.set( bBuffer );
			lFEVERDATA.Add( stFever );
		}

		lUSINGITEM = new List<stINFO_GAMEITEM_R>();
		nCnt = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCnt; i++ )
		{
			stINFO_GAMEITEM_R stItem = new stINFO_GAMEITEM_R();
			stItem.set( bBuffer );
			lUSINGITEM.Add( stItem );
		}

		// The scalar tail is read only after all six lists; a wrong count in any list misaligns
		// these reads.
		nGAMEIDX_H	= PKMAKER.get_Long( bBuffer );
		nGAMEIDX_L	= PKMAKER.get_Long( bBuffer );
		nMAXGAMECNT	= PKMAKER.get_Long( bBuffer );
		nCURGAMECNT	= PKMAKER.get_Long( bBuffer );
		// szMONTH is the only string in this reply and is read last.
		szMONTH		= PKMAKER.get_String( bBuffer );
	}

	~R_INFO_GAMESTART_R()
	{
	}

	/// <summary>
	/// Clears the fleet record in place, then clears and empties each list in the same order the
	/// constructor filled them.
	/// </summary>
	public void clear()
	{
		stMYFLEET.clear();

		foreach( stINFO_MONSTERINFO_R stMonster in lMONSTERDATA )
			stMonster.clear();
		lMONSTERDATA.Clear();

		foreach( stINFO_DROPITEMDATA_R stDropItem in lDROPITEMDATA )
			stDropItem.clear();
		lDROPITEMDATA.Clear();

		foreach( stINFO_MOVESPDDATA_R stMoveSpd in lMOVESPDDATA )
			stMoveSpd.clear();
		lMOVESPDDATA.Clear();

		foreach( stINFO_SCOREMULTIDATA_R stMulti in lMULTIPLEDATA )
			stMulti.clear();
		lMULTIPLEDATA.Clear();

		foreach( stINFO_FEVERINFO_R stFever in lFEVERDATA )
			stFever.clear();
		lFEVERDATA.Clear();

		foreach( stINFO_GAMEITEM_R stItem in lUSINGITEM )
			stItem.clear();
		lUSINGITEM.Clear();

		nGAMEIDX_H	= 0;
		nGAMEIDX_L	= 0;
		nMAXGAMECNT	= 0;
		nCURGAMECNT	= 0;
		szMONTH		= string.Empty;
	}
}

public class S_INFO_GAMERESULT_R
{
	public string	    szID;//사용자 아이디	
	public string	    szSID;//SessionID	
	public int	        nLANG;	
	public string	    szGAMECODE;//패키지 네임 또는 디바이스 고유 시리얼	
	//게임 회차 식별값
	public int	        nGAMEIDX_H;	
	public int	        nGAMEIDX_L;	
	//처치 점수
	public int	        nKILLSCORE; //지구에 100마리거나 bonus 포인트 먹으면 추가	
	//획득 코인
	public int	        nGETCOIN;	
	//공격 배율
	public int	        nROTATIONCNT;		
	//처치 몹 갯수
	public int	        nKILLCNTTOTAL;	
	//일시정지로 인한 정지 시간
	public int	        nPAUSETIME;	
    //처치 보너스
    public int          nKILLBONUS;

	public S_INFO_GAMERESULT_R()
	{
		clear();
	}

	/// <summary>
	/// After the common header, eight values go out with make_Long in this order: game index H,
	/// game index L, kill score, coins, rotation count, kill total, pause time, kill bonus. The
	/// game index pair keeps the H-then-L order used when R_INFO_GAMESTART_R reads it.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );
		PKMAKER.make_Long( bBuffer, nGAMEIDX_H );
		PKMAKER.make_Long( bBuffer, nGAMEIDX_L );
		PKMAKER.make_Long( bBuffer, nKILLSCORE );
		PKMAKER.make_Long( bBuffer, nGETCOIN );
		PKMAKER.make_Long( bBuffer, nROTATIONCNT );
		PKMAKER.make_Long( bBuffer, nKILLCNTTOTAL );
		PKMAKER.make_Long( bBuffer, nPAUSETIME );
		PKMAKER.make_Long( bBuffer, nKILLBONUS );

		GameSocket.WritePacket( 4227, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_GAMERESULT_R()
	{
	}

	public void clear()
	{
		szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;
		nGAMEIDX_H		= 0;
		nGAMEIDX_L		= 0;
		nKILLSCORE		= 0;
		nGETCOIN		= 0;
		nROTATIONCNT	= 0;
		nKILLCNTTOTAL	= 0;
		nPAUSETIME		= 0;
		nKILLBONUS		= 0;
	}
}

public class R_INFO_GAMERESULT_R
{
	//현재 보유 재화
	public int 	nCURCOIN_H;//일반적으로 칩(많은경우)
	public int 	nCURCOIN_L;

	//현재 인게임 재화
	public int 	nCURGAMEMONEY_H;
	public int 	nCURGAMEMONEY_L;


	//게임 총 회차값
	public int	nMAXGAMECNT;	
	//게임 현재 회차값
	public int	nCURGAMECNT;	
	//갱신 충전 시간
	public int	nCHARGETIME;	
	
	//공격 배율
	public int	nROTATIONCNT;	
	//처치 점수
	public int	nKILLSCORE; //내가 격추한 몹의 합	
    public int	nKILLBONUSSCORE;//보너스 포인트 합
	//공격 배율 점수
	public int	nROTATIONSCORE;//내가 이뤄낸 한타에 대한 점수	
	//코인 획득 점수
	public int	nCOINSCORE;	
	//최종 점수
	public int	nRESULTSCORE;//4개 합	
	//획득 코인
	public int	nGETCOIN;	
	//베스트 점수
	public int	nBESTSCORE;
	//주간 베스트 여부(1:갱신)
	public int	nISWEEKBEST;	


	
	//나의 펫 정보[MYPETMAX 만큼] 
	public List<stINFO_PET_R> lMYPET;

	/// <summary>
	/// Fifteen get_Long reads come first, from the two currency pairs through nBESTSCORE, then
	/// nISWEEKBEST as a single byte, then a count-prefixed pet list.
	/// </summary>
	public R_INFO_GAMERESULT_R( ByteBuffer[] bBuffer )
	{
		nCURCOIN_H		= PKMAKER.get_Long( bBuffer );
		nCURCOIN_L		= PKMAKER.get_Long( bBuffer );
		nCURGAMEMONEY_H	= PKMAKER.get_Long( bBuffer );
		nCURGAMEMONEY_L	= PKMAKER.get_Long( bBuffer );
		nMAXGAMECNT		= PKMAKER.get_Long( bBuffer );
		nCURGAMECNT		= PKMAKER.get_Long( bBuffer );
		nCHARGETIME		= PKMAKER.get_Long( bBuffer );
		nROTATIONCNT	= PKMAKER.get_Long( bBuffer );
		nKILLSCORE		= PKMAKER.get_Long( bBuffer );
		nKILLBONUSSCORE	= PKMAKER.get_Long( bBuffer );
		nROTATIONSCORE	= PKMAKER.get_Long( bBuffer );
		nCOINSCORE		= PKMAKER.get_Long( bBuffer );
		nRESULTSCORE	= PKMAKER.get_Long( bBuffer );
		nGETCOIN		= PKMAKER.get_Long( bBuffer );
		nBESTSCORE		= PKMAKER.get_Long( bBuffer );
		// Unlike the score fields before it, this flag is read with get_Byte, so it must stay just
		// before the pet count.
		nISWEEKBEST		= PKMAKER.get_Byte( bBuffer );

		lMYPET = new List<stINFO_PET_R>();
		int nMYPETCNT = PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nMYPETCNT; i++ )
		{
			stINFO_PET_R stPet = new stINFO_PET_R();
			stPet.set( bBuffer );
			lMYPET.Add( stPet );
		}
	}

	~R_INFO_GAMERESULT_R()
	{
	}

	/// <summary>
	/// Resets every scalar to 0 and empties lMYPET after clearing each pet.
	/// </summary>
	public void clear()
	{
		nCURCOIN_H		= 0;
		nCURCOIN_L		= 0;
		nCURGAMEMONEY_H	= 0;
		nCURGAMEMONEY_L	= 0;
		nMAXGAMECNT		= 0;
		nCURGAMECNT		= 0;
		nCHARGETIME		= 0;
		nROTATIONCNT	= 0;
		nKILLSCORE		= 0;
		nKILLBONUSSCORE	= 0;
		nROTATIONSCORE	= 0;
		nCOINSCORE		= 0;
		nRESULTSCORE	= 0;
		nGETCOIN		= 0;
		nBESTSCORE		= 0;
		nISWEEKBEST		= 0;
		foreach( stINFO_PET_R stPet in lMYPET )
			stPet.clear();
		lMYPET.Clear();
	}
}

public class S_INFO_USERINFOREQ_R
{
	public string	    szID;	
	public string	    szSID;	
	public int	        nLANG;	
	//요청 아이디
	public string	    szREQID;//나의 아이디 또는 타 유저의 아이디가 올수잇음	
	public string	    szGAMECODE;	

	public S_INFO_USERINFOREQ_R()
	{
		clear();
	}

	/// <summary>
	/// szREQID is written between nLANG and szGAMECODE, unlike the other requests, where the game
	/// code follows the language directly.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szREQID );
		PKMAKER.make_String( bBuffer, szGAMECODE );

		GameSocket.WritePacket( 4229, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_USERINFOREQ_R()
	{
	}

	public void clear()
	{
		szID		= string.Empty;
		szSID		= string.Empty;
		nLANG		= 0;
		szREQID		= string.Empty;
		szGAMECODE	= string.Empty;
	}
}

/// <summary>
/// Wraps a single user-info record that parses itself through set.
/// </summary>
public class R_INFO_USERINFOREQ_R
{
	public stINFO_USERINFO_R	stUSERINFO;	//(UserInfo.h 참조)

	public R_INFO_USERINFOREQ_R( ByteBuffer[] bBuffer )
	{
		this.stUSERINFO = new stINFO_USERINFO_R();
		this.stUSERINFO.set( bBuffer );
	}

	~R_INFO_USERINFOREQ_R()
	{
	}

	public void clear()
	{
		this.stUSERINFO.clear();
	}
}


public class S_INFO_MYPAGEREQ_R
{
	//사용자 아이디
	public string	    szID;	
	//SessionID
	public string	    szSID;	
	//언어코드
	public int	        nLANG;	
	//패키지 네임 또는 디바이스 고유 시리얼
	public string	    szGAMECODE;	

	public S_INFO_MYPAGEREQ_R()
	{
		clear();
	}

	/// <summary>
	/// Carries only the four common header fields: id, session id, language byte and game code.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );

		GameSocket.WritePacket( 4231, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_MYPAGEREQ_R()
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

public class R_INFO_MYPAGEREQ_R
{
    public stINFO_USERINFO_R	stMYINFO;	//(UserInfo.h 참조)
	
	//내 레벨 정보
	public stINFO_CASUALLEVEL	stMYLEVEL;	//(CasualLevel.h 참조)
	
	//사용자 설정 정보
	public stINFO_USEROPTION	stMYOPTION;	//(UserInfo.h 참조)

	//포토카드 보유 정보
	public stINFO_PHOTOINFO	stMYPHOTO;//	(UserInfo.h 참조)

	/// <summary>
	/// Four nested records are read back to back from the same buffer: user info, level, options,
	/// photo-card info. Each set must consume exactly its own bytes for the next record to start in
	/// the right place.
	/// </summary>
	public R_INFO_MYPAGEREQ_R( ByteBuffer[] bBuffer )
	{
		this.stMYINFO = new stINFO_USERINFO_R();
		this.stMYINFO.set( bBuffer );
		stMYLEVEL = new stINFO_CASUALLEVEL();
		stMYLEVEL.set( bBuffer );
		stMYOPTION = new stINFO_USEROPTION();
		stMYOPTION.set( bBuffer );
		stMYPHOTO = new stINFO_PHOTOINFO();
		stMYPHOTO.set( bBuffer );
	}

	~R_INFO_MYPAGEREQ_R()
	{
	}

	/// <summary>
	/// Clears each nested record in place; none is replaced.
	/// </summary>
	public void clear()
	{
		this.stMYINFO.clear();
		stMYLEVEL.clear();
		stMYOPTION.clear();
		stMYPHOTO.clear();
	}
}

public class S_INFO_GAMERESULT2_R
{
    //사용자 아이디
    public string	    szID;	
    //SessionID
    public string	    szSID;	
    //언어코드
    public int	        nLANG;	
    //패키지 네임 또는 디바이스 고유 시리얼
    public string	    szGAMECODE;	
    //게임 회차 식별값
    public int	        nGAMEIDX_H;	
    public int	        nGAMEIDX_L;	
    //처치 점수
    public int	        nKILLSCORE;	
    //획득 코인
    public int	        nGETCOIN;	
    //공격 배율
    public int	        nROTATIONCNT;	
    //처치 몹 갯수
    public int	        nKILLCNTTOTAL;	
    //일시정지로 인한 정지 시간
    public int	        nPAUSETIME;	
    //처치 보너스
    public int          nKILLBONUS;
    
    //서버 월(주간 랭킹때문에 필요)
    public string    szMONTH;

	public S_INFO_GAMERESULT2_R()
	{
		clear();
	}

	/// <summary>
	/// Same layout as S_INFO_GAMERESULT_R up to nKILLBONUS, with szMONTH appended as a string and a
	/// different packet code.
	/// </summary>
	public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

		PKMAKER.make_String( bBuffer, szID );
		PKMAKER.make_String( bBuffer, szSID );
		PKMAKER.make_Byte( bBuffer, nLANG );
		PKMAKER.make_String( bBuffer, szGAMECODE );
		PKMAKER.make_Long( bBuffer, nGAMEIDX_H );
		PKMAKER.make_Long( bBuffer, nGAMEIDX_L );
		PKMAKER.make_Long( bBuffer, nKILLSCORE );
		PKMAKER.make_Long( bBuffer, nGETCOIN );
		PKMAKER.make_Long( bBuffer, nROTATIONCNT );
		PKMAKER.make_Long( bBuffer, nKILLCNTTOTAL );
		PKMAKER.make_Long( bBuffer, nPAUSETIME );
		PKMAKER.make_Long( bBuffer, nKILLBONUS );
		PKMAKER.make_String( bBuffer, szMONTH );

		GameSocket.WritePacket( 4233, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_INFO_GAMERESULT2_R()
	{
	}

	public void clear()
	{
		szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;
		nGAMEIDX_H		= 0;
		nGAMEIDX_L		= 0;
		nKILLSCORE		= 0;
		nGETCOIN		= 0;
		nROTATIONCNT	= 0;
		nKILLCNTTOTAL	= 0;
		nPAUSETIME		= 0;
		nKILLBONUS		= 0;
		szMONTH			= string.Empty;
	}
}
/// <summary>
/// Static table of message strings for the current language, shared by every caller and reloaded as
/// a whole.
/// </summary>
public class LTEXTMSG
{
    public static List<string> ltext;

    public static bool bInit = false;
    /// <summary>
    /// Returns false and leaves bInit's caller to store that when the TextAsset cannot be loaded;
    /// otherwise fills ltext from the asset's lines and returns true.
    /// </summary>
    public static bool Init( string szFile )
    {
        TextAsset data = Resources.Load(szFile, typeof(TextAsset)) as TextAsset;
        // Existing entries are dropped before the asset is checked, so a failed load for a new
        // language leaves the table empty rather than holding the previous language's text.
        if( ltext != null && ltext.Count > 0 )
            ltext.Clear();

        if( data != null )
        {
            if( ltext == null )
                ltext = new List<string>();

            char[] strec = { '\r', '\n' };
            // Splitting on both CR and LF with empty entries removed turns CRLF, LF and blank
            // lines into non-empty lines only.
            string[] line = data.text.Split(strec, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < line.Length; i++)
            {
                char[] tabs = { ',', '\t' };
                string one_line = line[i];
                // A limit of 2 splits at the first comma or tab only, so the stored text may
                // itself contain commas or tabs. Example: "12\tHello, world" gives ["12", "Hello,
                // world"], and "Hello, world" is stored.
                string[] oneword = one_line.Split(tabs, 2, System.StringSplitOptions.RemoveEmptyEntries);

                // Only the part after the separator is stored; a line with no text after it has none.
                string tempstr = oneword.Length > 1 ? oneword[1].Trim() : System.String.Empty;
                if (tempstr != System.String.Empty)
                {
                    // Entries are appended in file order, and the list position, not the text
                    // before the separator, is the lookup index; a skipped line moves every later
                    // entry down by one.
                    ltext.Add(tempstr);
                }
            }
        }
        else
            return false;

        return true;
    }

    /// <summary>
    /// Reloads for gPTBuffer.curLanguage; bInit stays false if the asset is missing.
    /// </summary>
    public static void Reset()
    {
        bInit = Init("L_TEXT_MSG_" + gPTBuffer.curLanguage);
    }

    public static string get(LTEXTMSGIDX textidx)
    {
        // bInit is true only after a successful load, so a missing asset is retried on every get
        // call.
        if (!bInit)
        {
            bInit = Init("L_TEXT_MSG_" + gPTBuffer.curLanguage); 
        }
        // The enum value is used directly as the list position.
        int _index = (int)textidx;
        // A table never loaded, or an index past the loaded entries, yields null instead of throwing.
        if( ltext == null || ltext.Count <= _index )
            return null;
        
        return ltext[_index];
    }
}

/// <summary>
/// Same loader and lookup as LTEXTMSG, but with its own static list and the L_TEXT_UI_ resource
/// prefix, so the two tables load and reset independently.
/// </summary>
public class LTEXTUI
{
    public static List<string> ltext;

    public static bool bInit = false;
    public static bool Init( string szFile )
    {
        TextAsset data = Resources.Load(szFile, typeof(TextAsset)) as TextAsset;
        if( ltext != null && ltext.Count > 0 )
            ltext.Clear();

        if( data != null )
        {
            if( ltext == null )
                ltext = new List<string>();

            char[] strec = { '\r', '\n' };
            string[] line = data.text.Split(strec, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < line.Length; i++)
            {
                char[] tabs = { ',', '\t' };
                string one_line = line[i];
                string[] oneword = one_line.Split(tabs, 2, System.StringSplitOptions.RemoveEmptyEntries);

                string tempstr = oneword.Length > 1 ? oneword[1].Trim() : System.String.Empty;
                if (tempstr != System.String.Empty)
                {
                    ltext.Add(tempstr);
                }
            }
        }
        else
            return false;

        return true;
    }

    public static void Reset()
    {
        bInit = Init("L_TEXT_UI_" + gPTBuffer.curLanguage);
    }

    public static string get(LTEXTUIIDX textidx)
    {
        if (!bInit)
        {
            // Delegates to Reset, which builds the same kind of resource name that LTEXTMSG.get
            // builds inline.
            Reset();
        }
        int _index = (int)textidx;
        // A table that was never loaded, or an index past the loaded entries, yields null.
        if( ltext == null || ltext.Count <= _index )
            return null;
        
        return ltext[_index];
    }
}



/// <summary>
/// Sends a target id and a statement text; the constructor sets both to string.Empty.
/// </summary>
public class S_ONEUSERDISCONNECT
{
    public string szID;
	public string szSTATEMENT;

    public S_ONEUSERDISCONNECT()
	{
		szID	= string.Empty;
		szSTATEMENT	= string.Empty;
	}

    public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_String( bBuffer, szID );
        PKMAKER.make_String( bBuffer, szSTATEMENT );

        // The packet code comes from the PK enum cast to int.
        GameSocket.WritePacket( (int)PK.S_ONEUSERDISCONNECT, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ONEUSERDISCONNECT()
	{
		clear();
	}
	
	public void clear()
	{
		szID	= string.Empty;
		szSTATEMENT	= string.Empty;
	}
}

/// <summary>
/// The reply carries only the statement string.
/// </summary>
public class R_ONEUSERDISCONNECT
{		
	public string szSTATEMENT;


	public R_ONEUSERDISCONNECT( ByteBuffer[] bBuffer )
	{
		this.szSTATEMENT	= PKMAKER.get_String( bBuffer );
	}

	~R_ONEUSERDISCONNECT()
	{
		clear();
	}
	
	public void clear()
	{
		szSTATEMENT	= string.Empty;
	}
}

/// <summary>
/// Sends a target id and a message text, in that order.
/// </summary>
public class S_ONEUSERMESSAGESEND
{
    public string szID;
	public string szMSG;

    public S_ONEUSERMESSAGESEND()
	{
		szID	= string.Empty;
		szMSG	= string.Empty;
	}

    public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_String( bBuffer, szID );
        PKMAKER.make_String( bBuffer, szMSG );

        GameSocket.WritePacket( (int)PK.S_ONEUSERMESSAGESEND, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ONEUSERMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		szID	= string.Empty;
		szMSG	= string.Empty;
	}
}

/// <summary>
/// The reply carries only the message string.
/// </summary>
public class R_ONEUSERMESSAGESEND
{		
	public string szMSG;


	public R_ONEUSERMESSAGESEND( ByteBuffer[] bBuffer )
	{
		this.szMSG	= PKMAKER.get_String( bBuffer );
	}

	~R_ONEUSERMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		szMSG	= string.Empty;
	}
}

/// <summary>
/// nTYPE and nWAY go out as single bytes ahead of the id and message strings.
/// </summary>
public class S_PUSHMESSAGESEND
{
    public int nTYPE;
	public int nWAY;
	public string szID;
	public string szMSG;

    public S_PUSHMESSAGESEND()
	{
		nTYPE	= 0;
		nWAY	= 0;
		szID	= string.Empty;
		szMSG	= string.Empty;
	}

    public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Byte( bBuffer, nTYPE );
        PKMAKER.make_Byte( bBuffer, nWAY );
        PKMAKER.make_String( bBuffer, szID );
        PKMAKER.make_String( bBuffer, szMSG );

        GameSocket.WritePacket( (int)PK.S_PUSHMESSAGESEND, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_PUSHMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		nTYPE	= 0;
		nWAY	= 0;
		szID	= string.Empty;
		szMSG	= string.Empty;
	}
}

public class R_PUSHMESSAGESEND
{		
	public string szMSG;


	/// <summary>
	/// The reply holds a single string, read once in the constructor.
	/// </summary>
	public R_PUSHMESSAGESEND( ByteBuffer[] bBuffer )
	{
		this.szMSG	= PKMAKER.get_String( bBuffer );
	}

	~R_PUSHMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		szMSG	= string.Empty;
	}
}

/// <summary>
/// Like the push message, but nLIMITTIME, written with make_Long, takes the place of the id field,
/// so the packet has no target id.
/// </summary>
public class S_ALLDLGUSERMESSAGESEND
{
    public int nTYPE;
	public int nWAY;
	public int nLIMITTIME;
	public string szMSG;

    public S_ALLDLGUSERMESSAGESEND()
	{
		nTYPE	= 0;
		nWAY	= 0;
		nLIMITTIME	= 0;
		szMSG	= string.Empty;
	}

    /// <summary>
    /// Write order: type byte, way byte, limit time, then the message string.
    /// </summary>
    public void send()
	{
		ByteBuffer bBuffer = new ByteBuffer();

        PKMAKER.make_Byte( bBuffer, nTYPE );
        PKMAKER.make_Byte( bBuffer, nWAY );
        PKMAKER.make_Long( bBuffer, nLIMITTIME );
        PKMAKER.make_String( bBuffer, szMSG );

        GameSocket.WritePacket( (int)PK.S_ALLDLGUSERMESSAGESEND, bBuffer.array(), bBuffer._nAddPos );
	}

	~S_ALLDLGUSERMESSAGESEND()
	{
		clear();
	}
	
	public void clear()
	{
		nTYPE	= 0;
		nWAY	= 0;
		nLIMITTIME	= 0;
		szMSG	= string.Empty;
	}
}
