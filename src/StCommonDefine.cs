/*
 * Defines the record classes that are unpacked from, and packed into, byte buffers: pet details,
 * ship and pet attack values, fleet makeup, monster spawn data, drop, rotation and move speed,
 * score multiplier, fever, pet kill-count, user and invite data, plus two empty connection
 * notices. Each record reads itself from a ByteBuffer array in set, writes itself to a ByteBuffer
 * in get, and zeroes itself in clear, all through PKMAKER's get_ and make_ helpers. Nested records
 * and lists are handled by calling the child's own set, get or clear in place. Each list is sent
 * as a Long count followed by that many child records. Fields carry no tags, so the order and
 * width (Byte or Long) used in set must match get and the other end exactly.
 */
using UnityEngine;
using System.Collections.Generic;

// 펫 정보 구조체
public class stINFO_PETDETAIL_R {
	/// <summary>
	/// Filled by set from the first count-prefixed block in the buffer. Both lists are created in
	/// the constructor, so set, get and clear never meet a null list.
	/// </summary>
	public		List<stINFO_PETABILITY_R>	lABILITY;				// 펫 능력 리스트
	/// <summary>
	/// Filled from the second count-prefixed block, which starts only after every record of the
	/// first block has been read.
	/// </summary>
	public		List<stINFO_PETABILITY_R>	lNEXTABILITY;			// 펫 레벨업 능력 리스트
	/// <summary>
	/// nIDX_H and nIDX_L always travel together in this order. stINFO_GAMEPET_R and
	/// stINFO_PETKILLDATA_R carry the same pair in the same order.
	/// </summary>
	public 	int							nIDX_H;					// 해당 펫 ID
	public 	int							nIDX_L;					// 해당 펫 ID
	public 	int							nCODE;					// 펫 코드
	public 	int							nPRICE_LVUPCOIN;		// 0레벨->1레벨시 소모코인
	/// <summary>
	/// Held as int but carried with get_Byte and make_Byte, as are nISLEVELUP, nISHAVE, nISUSE,
	/// nPOS and nGRADE below. Every other int field here uses the Long calls.
	/// </summary>
	public 	int							nLEVEL;					// 펫 레벨
	public 	int							nCURKILLCNT;			// 펫에 적용된 킬카운트 수치
	public 	int							nCURLVKILLCNT;			// 현재 레벨의 킬카운트
	public 	int							nNEXTLVKILLCNT;			// 다음 레벨의 킬카운트
	public 	int							nISLEVELUP;				// 레벨업 여부
	public 	int							nISHAVE;				// 소유 여부 (1)
	public 	int							nISUSE;					// 전투 여부 (함대 편성)
	public 	int							nPOS;					// 펫 포지션
	public 	int							nGRADE;					// 펫 등급
	
	/// <summary>
	/// Every field starts at zero and both lists start empty, which is the same state clear returns
	/// to, so a new instance and a cleared one behave the same.
	/// </summary>
	public stINFO_PETDETAIL_R() {
		lABILITY 				= new List<stINFO_PETABILITY_R>();
		lNEXTABILITY 			= new List<stINFO_PETABILITY_R>();
		nIDX_H 					= 0;
		nIDX_L 					= 0;
		nCODE 					= 0;
		nPRICE_LVUPCOIN 		= 0;
		nLEVEL 					= 0;
		nCURKILLCNT 			= 0;
		nCURLVKILLCNT 			= 0;
		nNEXTLVKILLCNT 			= 0;
		nISLEVELUP 				= 0;
		nISHAVE 				= 0;
		nISUSE 					= 0;
		nPOS 					= 0;
		nGRADE 					= 0;
	}
	/// <summary>
	/// The finalizer does nothing. The lists are simply left to the garbage collector.
	/// </summary>
	~stINFO_PETDETAIL_R() { }
	
	/// <summary>
	/// Reads in wire order: the ability count and its records, the next-ability count and its
	/// records, then the scalar fields. Entries are appended, so an instance that already holds
	/// data keeps it and gains the new entries unless clear runs first. Example: counts of 2 and 1
	/// give two lABILITY entries and one lNEXTABILITY entry before nIDX_H is read.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		int nCount				= 0;
		// A zero or negative count skips the loop and leaves the list unchanged.
		nCount					= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			// Each entry is a new object, so no list entry is shared with another record.
			stINFO_PETABILITY_R stAbility = new stINFO_PETABILITY_R();
			stAbility.set( bBuffer );
			lABILITY.Add( stAbility );
		}
		nCount					= 0;
		nCount					= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PETABILITY_R stAbility = new stINFO_PETABILITY_R();
			stAbility.set( bBuffer );
			lNEXTABILITY.Add( stAbility );
		}
		// The scalars come after both list blocks. Reading them any earlier would consume bytes
		// that belong to ability records and shift every later field.
		nIDX_H 					= PKMAKER.get_Long( bBuffer );
		nIDX_L 					= PKMAKER.get_Long( bBuffer );
		nCODE 					= PKMAKER.get_Long( bBuffer );
		nPRICE_LVUPCOIN 		= PKMAKER.get_Long( bBuffer );
		nLEVEL 					= PKMAKER.get_Byte( bBuffer );
		nCURKILLCNT 			= PKMAKER.get_Long( bBuffer );
		nCURLVKILLCNT 			= PKMAKER.get_Long( bBuffer );
		nNEXTLVKILLCNT 			= PKMAKER.get_Long( bBuffer );
		nISLEVELUP 				= PKMAKER.get_Byte( bBuffer );
		nISHAVE 				= PKMAKER.get_Byte( bBuffer );
		nISUSE 					= PKMAKER.get_Byte( bBuffer );
		nPOS 					= PKMAKER.get_Byte( bBuffer );
		nGRADE 					= PKMAKER.get_Byte( bBuffer );
	}
	
	/// <summary>
	/// Writes exactly the sequence that set reads, using each list's current Count as its prefix.
	/// Running get and then set on an empty instance therefore yields the same field values.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		int nCount				= lABILITY.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PETABILITY_R stAbility = lABILITY[i];
			stAbility.get( bBuffer );
		}
		nCount					= lNEXTABILITY.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PETABILITY_R stAbility = lNEXTABILITY[i];
			stAbility.get( bBuffer );
		}
		PKMAKER.make_Long( bBuffer, nIDX_H );
		PKMAKER.make_Long( bBuffer, nIDX_L );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Long( bBuffer, nPRICE_LVUPCOIN );
		// Level is written with make_Byte, matching the get_Byte used in set. Changing one side
		// without the other would misalign every later field.
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Long( bBuffer, nCURKILLCNT );
		PKMAKER.make_Long( bBuffer, nCURLVKILLCNT );
		PKMAKER.make_Long( bBuffer, nNEXTLVKILLCNT );
		PKMAKER.make_Byte( bBuffer, nISLEVELUP );
		PKMAKER.make_Byte( bBuffer, nISHAVE );
		PKMAKER.make_Byte( bBuffer, nISUSE );
		PKMAKER.make_Byte( bBuffer, nPOS );
		PKMAKER.make_Byte( bBuffer, nGRADE );
	}
	
	/// <summary>
	/// Clears each ability entry before removing it from the list, so any other code still holding
	/// one of those entries sees it zeroed. Afterwards the instance matches a newly constructed
	/// one.
	/// </summary>
	public void		clear() {
		for( int i = 0; i < lABILITY.Count; i++ ) {
			stINFO_PETABILITY_R stAbility = lABILITY[i];
			stAbility.clear();
		}
		lABILITY.Clear();
		for( int i = 0; i < lNEXTABILITY.Count; i++ ) {
			stINFO_PETABILITY_R stAbility = lNEXTABILITY[i];
			stAbility.clear();
		}
		lNEXTABILITY.Clear();
		nIDX_H 					= 0;
		nIDX_L 					= 0;
		nCODE 					= 0;
		nPRICE_LVUPCOIN 		= 0;
		nLEVEL 					= 0;
		nCURKILLCNT 			= 0;
		nCURLVKILLCNT 			= 0;
		nNEXTLVKILLCNT 			= 0;
		nISLEVELUP 				= 0;
		nISHAVE 				= 0;
		nISUSE 					= 0;
		nPOS 					= 0;
		nGRADE 					= 0;
	}
}

// 함선 공격 수치
public class stINFO_SHIPATKDATA_R {
	/// <summary>
	/// Level comes first and is carried as a Byte. The four attack values after it are Longs.
	/// </summary>
	public 	int							nLEVEL;					// 함 레벨
	public 	int							nVAL_ATK1;				// 공격력
	public 	int							nSEC_ATK_SPD1;			// 공속
	/// <summary>
	/// Both attack/speed pairs are always read and written, whether or not the second pair is used.
	/// </summary>
	public 	int							nVAL_ATK2;				// 변이 후 공격력
	public 	int							nSEC_ATK_SPD2;			// 변이 후 공속
	
	public stINFO_SHIPATKDATA_R() {
		nLEVEL 					= 0;
		nVAL_ATK1 				= 0;
		nSEC_ATK_SPD1 			= 0;
		nVAL_ATK2 				= 0;
		nSEC_ATK_SPD2 			= 0;
	}
	~stINFO_SHIPATKDATA_R() { }
	
	/// <summary>
	/// Reads one Byte and then four Longs. stINFO_GAMESHIP_R.set consumes one such record for each
	/// counted entry of its lATKDATA.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nLEVEL 					= PKMAKER.get_Byte( bBuffer );
		nVAL_ATK1 				= PKMAKER.get_Long( bBuffer );
		nSEC_ATK_SPD1 			= PKMAKER.get_Long( bBuffer );
		nVAL_ATK2 				= PKMAKER.get_Long( bBuffer );
		nSEC_ATK_SPD2 			= PKMAKER.get_Long( bBuffer );
	}
	
	/// <summary>
	/// Mirrors set field by field, including the Byte width of nLEVEL.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Long( bBuffer, nVAL_ATK1 );
		PKMAKER.make_Long( bBuffer, nSEC_ATK_SPD1 );
		PKMAKER.make_Long( bBuffer, nVAL_ATK2 );
		PKMAKER.make_Long( bBuffer, nSEC_ATK_SPD2 );
	}
	
	public void		clear() {
		nLEVEL 					= 0;
		nVAL_ATK1 				= 0;
		nSEC_ATK_SPD1 			= 0;
		nVAL_ATK2 				= 0;
		nSEC_ATK_SPD2 			= 0;
	}
}

// 펫 공격 수치
public class stINFO_PETATKDATA_R {
	/// <summary>
	/// Code comes before level here, the reverse of stINFO_SHIPATKDATA_R, and only one attack/speed
	/// pair is carried.
	/// </summary>
	public 	int							nCODE;					// 펫 코드
	public 	int							nLEVEL;					// 펫 레벨
	public 	int							nVAL_ATK;				// 공격력
	public 	int							nSEC_ATK_SPD;			// 공속
	
	public stINFO_PETATKDATA_R() {
		nCODE 					= 0;
		nLEVEL 					= 0;
		nVAL_ATK 				= 0;
		nSEC_ATK_SPD 			= 0;
	}
	~stINFO_PETATKDATA_R() { }
	
	/// <summary>
	/// Read order is Long, Byte, Long, Long. The nested stATKDATA in stINFO_GAMEPET_R relies on
	/// this exact sequence.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 					= PKMAKER.get_Long( bBuffer );
		nLEVEL 					= PKMAKER.get_Byte( bBuffer );
		nVAL_ATK 				= PKMAKER.get_Long( bBuffer );
		nSEC_ATK_SPD 			= PKMAKER.get_Long( bBuffer );
	}
	
	/// <summary>
	/// Writes the same Long, Byte, Long, Long sequence that set reads.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Long( bBuffer, nVAL_ATK );
		PKMAKER.make_Long( bBuffer, nSEC_ATK_SPD );
	}
	
	public void		clear() {
		nCODE 					= 0;
		nLEVEL 					= 0;
		nVAL_ATK 				= 0;
		nSEC_ATK_SPD 			= 0;
	}
}

// 함대 함선 정보
public class stINFO_GAMESHIP_R {
	/// <summary>
	/// Carried as a Byte. Per the field's own note, 0 marks a sub ship and 1 the main ship. Nothing
	/// here checks the value.
	/// </summary>
	public	int								nISMAIN;				// 대표 함선 (0:서브함선, 1:대표함선)
	public 	int								nCODE;					// 함 코드
	public 	int								nLEVEL;					// 함 레벨
	/// <summary>
	/// Unlike the pet records, this list comes after the scalar fields in the stream.
	/// </summary>
	public	List<stINFO_SHIPATKDATA_R>		lATKDATA;				// 함선 공격력 리스트

	public stINFO_GAMESHIP_R() {
		nISMAIN 		= 0;
		nCODE 			= 0;
		nLEVEL 			= 0;
		lATKDATA 		= new List<stINFO_SHIPATKDATA_R>();
	}
	~stINFO_GAMESHIP_R() { }
	
	/// <summary>
	/// Reads nISMAIN, the code and the level, then a count and that many attack records, appending
	/// them to lATKDATA. Example: a count of 3 adds three stINFO_SHIPATKDATA_R entries, each of
	/// which reads one Byte and four Longs.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nISMAIN 		= PKMAKER.get_Byte( bBuffer );
		nCODE 			= PKMAKER.get_Long( bBuffer );
		nLEVEL 			= PKMAKER.get_Byte( bBuffer );
		int nCount		= 0;
		nCount			= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_SHIPATKDATA_R stAtk = new stINFO_SHIPATKDATA_R();
			stAtk.set( bBuffer );
			lATKDATA.Add( stAtk );
		}
	}
	
	/// <summary>
	/// Writes the scalars and then lATKDATA.Count followed by each entry, in the order that set
	/// reads them.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nISMAIN );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		int nCount		= lATKDATA.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_SHIPATKDATA_R stAtk = lATKDATA[i];
			stAtk.get( bBuffer );
		}
	}
	
	/// <summary>
	/// Each attack entry is zeroed before the list is emptied, as in the other list-holding
	/// records.
	/// </summary>
	public void		clear() {
		nISMAIN 		= 0;
		nCODE 			= 0;
		nLEVEL 			= 0;
		for( int i = 0; i < lATKDATA.Count; i++ ) {
			stINFO_SHIPATKDATA_R stAtk = lATKDATA[i];
			stAtk.clear();
		}
		lATKDATA.Clear();
	}
}

// 함대 펫 정보
public class stINFO_GAMEPET_R {
	/// <summary>
	/// Created once in the constructor and refilled in place by set. It is never replaced.
	/// </summary>
	public stINFO_PETATKDATA_R				stATKDATA;				// 펫 공격력
	public	List<stINFO_PETABILITY_R>		lABILITY;				// 펫 능력 리스트

	public 	int								nIDX_H;					// 해당 펫 ID
	public 	int								nIDX_L;					// 해당 펫 ID
	public 	int								nCODE;					// 펫 코드
	public 	int								nLEVEL;					// 펫 레벨
	public 	int								nPOS;					// 펫 포지션
	public 	int								nGRADE;					// 펫 등급

	public stINFO_GAMEPET_R() {
		stATKDATA 		= new stINFO_PETATKDATA_R();
		lABILITY 		= new List<stINFO_PETABILITY_R>();
		nIDX_H			= 0;
		nIDX_L 			= 0;
		nCODE 			= 0;
		nLEVEL 			= 0;
		nPOS 			= 0;
		nGRADE 			= 0;
	}
	~stINFO_GAMEPET_R() { }
	
	/// <summary>
	/// Reads the nested attack record first, then the ability list, then the scalars. The attack
	/// record's own nCODE and nLEVEL are separate fields from the nCODE and nLEVEL read at the end,
	/// and nothing here keeps them equal.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		stATKDATA.set( bBuffer );
		int nCount		= 0;
		nCount			= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PETABILITY_R stAbility = new stINFO_PETABILITY_R();
			stAbility.set( bBuffer );
			lABILITY.Add( stAbility );
		}
		nIDX_H			= PKMAKER.get_Long( bBuffer );
		nIDX_L 			= PKMAKER.get_Long( bBuffer );
		nCODE 			= PKMAKER.get_Long( bBuffer );
		nLEVEL 			= PKMAKER.get_Byte( bBuffer );
		nPOS 			= PKMAKER.get_Byte( bBuffer );
		nGRADE 			= PKMAKER.get_Byte( bBuffer );
	}
	
	/// <summary>
	/// Writes the attack record, the ability count with its records, and then the scalars, matching
	/// set.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		stATKDATA.get( bBuffer );
		int nCount		= lABILITY.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_PETABILITY_R stAbility = lABILITY[i];
			stAbility.get( bBuffer );
		}
		PKMAKER.make_Long( bBuffer, nIDX_H );
		PKMAKER.make_Long( bBuffer, nIDX_L );
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Byte( bBuffer, nLEVEL );
		PKMAKER.make_Byte( bBuffer, nPOS );
		PKMAKER.make_Byte( bBuffer, nGRADE );
	}
	
	/// <summary>
	/// stATKDATA is reset in place rather than replaced, so references to it stay valid.
	/// </summary>
	public void		clear() {
		stATKDATA.clear();
		for( int i = 0; i < lABILITY.Count; i++ ) {
			stINFO_PETABILITY_R stAbility = lABILITY[i];
			stAbility.clear();
		}
		lABILITY.Clear();
		nIDX_H			= 0;
		nIDX_L 			= 0;
		nCODE 			= 0;
		nLEVEL 			= 0;
		nPOS 			= 0;
		nGRADE 			= 0;
	}
}

// 함대 정보
public class stINFO_GAMEFLEETINFO_R {
	/// <summary>
	/// Filled before lMYPET. The ship block must be fully read before the pet count can be found.
	/// </summary>
	public List<stINFO_GAMESHIP_R>			lMYSHIP;			// 현재 선택 되어있는 내 함선 리스트
	public List<stINFO_GAMEPET_R>			lMYPET;				// 현재 선택 되어있는 내 펫 리스트

	public stINFO_GAMEFLEETINFO_R() {
		lMYSHIP 		= new List<stINFO_GAMESHIP_R>();
		lMYPET 			= new List<stINFO_GAMEPET_R>();
	}
	~stINFO_GAMEFLEETINFO_R() { }
	
	/// <summary>
	/// Reads a ship block and then a pet block. Each ship and pet reads its own nested lists, so
	/// the whole fleet forms one continuous stream. Example: 2 ships with 3 attack entries each
	/// take a count, then two ship headers with their counts, then six attack records, all before
	/// the pet count is read.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		int nCount		= 0;
		nCount			= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_GAMESHIP_R stShip = new stINFO_GAMESHIP_R();
			stShip.set( bBuffer );
			lMYSHIP.Add( stShip );
		}
		nCount			= 0;
		nCount			= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_GAMEPET_R stPet = new stINFO_GAMEPET_R();
			stPet.set( bBuffer );
			lMYPET.Add( stPet );
		}
	}
	
	/// <summary>
	/// Writes ships and then pets, each prefixed by its current Count, matching set.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		int nCount		= lMYSHIP.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_GAMESHIP_R stShip = lMYSHIP[i];
			stShip.get( bBuffer );
		}
		nCount			= lMYPET.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_GAMEPET_R stPet = lMYPET[i];
			stPet.get( bBuffer );
		}
	}
	
	/// <summary>
	/// Zeroes every ship and pet, which in turn clears their nested lists, before emptying both
	/// lists.
	/// </summary>
	public void		clear() {
		for( int i = 0; i < lMYSHIP.Count; i++ ) {
			stINFO_GAMESHIP_R stShip = lMYSHIP[i];
			stShip.clear();
		}
		lMYSHIP.Clear();
		for( int i = 0; i < lMYPET.Count; i++ ) {
			stINFO_GAMEPET_R stPet = lMYPET[i];
			stPet.clear();
		}
		lMYPET.Clear();
	}
}

// 월드 몬스터 스폰 데이터
public class stINFO_SPAWNDATA_R {
	/// <summary>
	/// Start and end are read and written independently. Nothing here requires start to be at most
	/// end.
	/// </summary>
	public 	int							nROT_START;				// 하강 각도 시작
	public 	int							nROT_END;				// 하강 각도 끝
	/// <summary>
	/// Sent as a Long with no range check on read or write.
	/// </summary>
	public 	int							nPER_SPAWN;				// %로 적용

	public stINFO_SPAWNDATA_R() {
		nROT_START 			= 0;
		nROT_END 			= 0;
		nPER_SPAWN 			= 0;
	}
	~stINFO_SPAWNDATA_R() { }

	/// <summary>
	/// Three Longs: start, end, then spawn percent.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nROT_START 			= PKMAKER.get_Long( bBuffer );
		nROT_END 			= PKMAKER.get_Long( bBuffer );
		nPER_SPAWN 			= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nROT_START );
		PKMAKER.make_Long( bBuffer, nROT_END );
		PKMAKER.make_Long( bBuffer, nPER_SPAWN );
	}
	
	public void		clear() {
		nROT_START 			= 0;
		nROT_END 			= 0;
		nPER_SPAWN 			= 0;
	}
}

// 월드 몬스터 정보
public class stINFO_MONSTERINFO_R {
	public 	int							nCODE;					// 몬스터 코드
	/// <summary>
	/// This is the only string field in the file. It is read with get_String directly after nCODE,
	/// so every later field depends on get_String consuming exactly this string's bytes.
	/// </summary>
	public 	string						szTYPE;					// 몬스터 앞글자
	/// <summary>
	/// No check here keeps nSEC_SPAWN_MIN at or below nSEC_SPAWN_MAX.
	/// </summary>
	public 	int							nSEC_SPAWN_MIN;			// 몬스터 스폰 시간 MIN
	public 	int							nSEC_SPAWN_MAX;			// 몬스터 스폰 시간 MAX
	public 	int							nSEC_SPAWN_GAP;			// 몬스터 스폰 시간 간격
	public 	int							nSEC_SPEED;				// 몬스터 이동속도
	public 	int							nVAL_SCORE;				// 몬스터 처치시 획득 점수
	public 	int							nVAL_BONUS;				// 몬스터 처치시 획득 보너스
	public 	int							nVAL_HITPOINT;			// 몬스터 충돌 데미지
	public 	int							nPER_DEFENCE;			// 몬스터 방호
	public 	int							nPER_DROPCOIN;			// 코인 드랍율
	public 	int							nPER_GEM1;				// 젬 보유 확률1
	public 	int							nPER_GEM2;				// 젬 보유 확률2
	public 	int							nPER_GEM3;				// 젬 보유 확률3
	public 	int							nPER_GEM4;				// 젬 보유 확률4
	public 	int							nPER_ITEM;				// 아이템 보유 확률
	public 	int							nVAL_Y_VALUE;			// Y 가변 값
	public 	int							nSEC_REACT_SPD;			// 타격 이미지 연출 시간
	/// <summary>
	/// Comes last in the stream, after all eighteen scalar fields.
	/// </summary>
	public List<stINFO_SPAWNDATA_R>		lSPAWNDATA;					// 스폰 데이터 리스트
	
	/// <summary>
	/// szTYPE starts as string.Empty rather than null, and clear sets it back to the same value.
	/// </summary>
	public stINFO_MONSTERINFO_R() {
		nCODE 				= 0;
		szTYPE 				= string.Empty;
		nSEC_SPAWN_MIN 		= 0;
		nSEC_SPAWN_MAX 		= 0;
		nSEC_SPAWN_GAP 		= 0;
		nSEC_SPEED 			= 0;
		nVAL_SCORE 			= 0;
		nVAL_BONUS 			= 0;
		nVAL_HITPOINT 		= 0;
		nPER_DEFENCE 		= 0;
		nPER_DROPCOIN 		= 0;
		nPER_GEM1 			= 0;
		nPER_GEM2 			= 0;
		nPER_GEM3 			= 0;
		nPER_GEM4 			= 0;
		nPER_ITEM 			= 0;
		nVAL_Y_VALUE 		= 0;
		nSEC_REACT_SPD 		= 0;
		lSPAWNDATA 			= new List<stINFO_SPAWNDATA_R>();
	}
	~stINFO_MONSTERINFO_R() { }
	
	/// <summary>
	/// Reads nCODE, szTYPE and sixteen Longs in declaration order, then the spawn count and its
	/// records. A count of 0 leaves lSPAWNDATA as it was.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Long( bBuffer );
		szTYPE 				= PKMAKER.get_String( bBuffer );
		nSEC_SPAWN_MIN 		= PKMAKER.get_Long( bBuffer );
		nSEC_SPAWN_MAX 		= PKMAKER.get_Long( bBuffer );
		nSEC_SPAWN_GAP 		= PKMAKER.get_Long( bBuffer );
		nSEC_SPEED 			= PKMAKER.get_Long( bBuffer );
		nVAL_SCORE 			= PKMAKER.get_Long( bBuffer );
		nVAL_BONUS 			= PKMAKER.get_Long( bBuffer );
		nVAL_HITPOINT 		= PKMAKER.get_Long( bBuffer );
		nPER_DEFENCE 		= PKMAKER.get_Long( bBuffer );
		nPER_DROPCOIN 		= PKMAKER.get_Long( bBuffer );
		nPER_GEM1 			= PKMAKER.get_Long( bBuffer );
		nPER_GEM2 			= PKMAKER.get_Long( bBuffer );
		nPER_GEM3 			= PKMAKER.get_Long( bBuffer );
		nPER_GEM4 			= PKMAKER.get_Long( bBuffer );
		nPER_ITEM 			= PKMAKER.get_Long( bBuffer );
		nVAL_Y_VALUE 		= PKMAKER.get_Long( bBuffer );
		nSEC_REACT_SPD 		= PKMAKER.get_Long( bBuffer );
		int nCount			= 0;
		nCount				= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_SPAWNDATA_R stSpawn = new stINFO_SPAWNDATA_R();
			stSpawn.set( bBuffer );
			lSPAWNDATA.Add( stSpawn );
		}
	}
	
	/// <summary>
	/// Writes the same eighteen scalars in the same order, then the spawn count and its records.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_String( bBuffer, szTYPE );
		PKMAKER.make_Long( bBuffer, nSEC_SPAWN_MIN );
		PKMAKER.make_Long( bBuffer, nSEC_SPAWN_MAX );
		PKMAKER.make_Long( bBuffer, nSEC_SPAWN_GAP );
		PKMAKER.make_Long( bBuffer, nSEC_SPEED );
		PKMAKER.make_Long( bBuffer, nVAL_SCORE );
		PKMAKER.make_Long( bBuffer, nVAL_BONUS );
		PKMAKER.make_Long( bBuffer, nVAL_HITPOINT );
		PKMAKER.make_Long( bBuffer, nPER_DEFENCE );
		PKMAKER.make_Long( bBuffer, nPER_DROPCOIN );
		PKMAKER.make_Long( bBuffer, nPER_GEM1 );
		PKMAKER.make_Long( bBuffer, nPER_GEM2 );
		PKMAKER.make_Long( bBuffer, nPER_GEM3 );
		PKMAKER.make_Long( bBuffer, nPER_GEM4 );
		PKMAKER.make_Long( bBuffer, nPER_ITEM );
		PKMAKER.make_Long( bBuffer, nVAL_Y_VALUE );
		PKMAKER.make_Long( bBuffer, nSEC_REACT_SPD );
		int nCount			= lSPAWNDATA.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_SPAWNDATA_R stSpawn = lSPAWNDATA[i];
			stSpawn.get( bBuffer );
		}
	}
	
	/// <summary>
	/// Restores every field to its constructor value, including string.Empty for szTYPE.
	/// </summary>
	public void		clear() {
		nCODE 				= 0;
		szTYPE 				= string.Empty;
		nSEC_SPAWN_MIN 		= 0;
		nSEC_SPAWN_MAX 		= 0;
		nSEC_SPAWN_GAP 		= 0;
		nSEC_SPEED 			= 0;
		nVAL_SCORE 			= 0;
		nVAL_BONUS 			= 0;
		nVAL_HITPOINT 		= 0;
		nPER_DEFENCE 		= 0;
		nPER_DROPCOIN 		= 0;
		nPER_GEM1 			= 0;
		nPER_GEM2 			= 0;
		nPER_GEM3 			= 0;
		nPER_GEM4 			= 0;
		nPER_ITEM 			= 0;
		nVAL_Y_VALUE 		= 0;
		nSEC_REACT_SPD 		= 0;
		for( int i = 0; i < lSPAWNDATA.Count; i++ ) {
			stINFO_SPAWNDATA_R stSpawn = lSPAWNDATA[i];
			stSpawn.clear();
		}
		lSPAWNDATA.Clear();
	}
}

// 드랍 아이템 코드
public class stINFO_DROPITEMDATA_R {
	/// <summary>
	/// Both fields are Longs, with the code first and the drop percent second.
	/// </summary>
	public 	int							nCODE;					// 아이템 코드
	public 	int							nPER_DROP;				// 드랍 확률

	public stINFO_DROPITEMDATA_R() {
		nCODE 				= 0;
		nPER_DROP 			= 0;
	}
	~stINFO_DROPITEMDATA_R() { }

	/// <summary>
	/// Reads code and then percent. get writes the same two Longs in the same order.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Long( bBuffer );
		nPER_DROP 			= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nCODE );
		PKMAKER.make_Long( bBuffer, nPER_DROP );
	}
	
	public void		clear() {
		nCODE 				= 0;
		nPER_DROP 			= 0;
	}
}

// 회전 속도 데이터
public class stINFO_ROTSPDDATA_R {
	/// <summary>
	/// Start and end of a rotation band, each sent as a Long. No ordering between them is enforced
	/// here.
	/// </summary>
	public 	int							nROT_START;				// 시작 로테이션 값
	public 	int							nROT_END;				// 끝 로테이션 값
	/// <summary>
	/// A speed value tied to the band given by nROT_START and nROT_END. It is stored and sent as
	/// is.
	/// </summary>
	public 	int							nSEC_SPD;				// 해당 로테이션 값에 해당하는 회전 속도(초)

	public stINFO_ROTSPDDATA_R() {
		nROT_START 			= 0;
		nROT_END 			= 0;
		nSEC_SPD 			= 0;
	}
	~stINFO_ROTSPDDATA_R() { }

	/// <summary>
	/// Three Longs: start, end, then speed.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nROT_START 			= PKMAKER.get_Long( bBuffer );
		nROT_END 			= PKMAKER.get_Long( bBuffer );
		nSEC_SPD 			= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nROT_START );
		PKMAKER.make_Long( bBuffer, nROT_END );
		PKMAKER.make_Long( bBuffer, nSEC_SPD );
	}
	
	public void		clear() {
		nROT_START 			= 0;
		nROT_END 			= 0;
		nSEC_SPD 			= 0;
	}
}

// 이동 속도 데이터
public class stINFO_MOVESPDDATA_R {
	/// <summary>
	/// Carried as a Byte. The 1, 2 and 3 meanings come from the field note, and nothing here
	/// enforces them.
	/// </summary>
	public 	int							nCODE;					// 1:일반, 2:피버, 3:캐릭터
	public List<stINFO_ROTSPDDATA_R>	lSPDDATA;				// 로테이션 리스트

	public stINFO_MOVESPDDATA_R() {
		nCODE 				= 0;
		lSPDDATA 			= new List<stINFO_ROTSPDDATA_R>();
	}
	~stINFO_MOVESPDDATA_R() { }

	/// <summary>
	/// Reads the Byte code and then a count of rotation records. Entries are appended to lSPDDATA.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Byte( bBuffer );
		int nCount			= 0;
		nCount				= PKMAKER.get_Long( bBuffer );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_ROTSPDDATA_R stSpd = new stINFO_ROTSPDDATA_R();
			stSpd.set( bBuffer );
			lSPDDATA.Add( stSpd );
		}
	}
	
	/// <summary>
	/// Writes the Byte code, lSPDDATA.Count and then each record, matching set.
	/// </summary>
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nCODE );
		int nCount			= lSPDDATA.Count;
		PKMAKER.make_Long( bBuffer, nCount );
		for( int i = 0; i < nCount; i++ ) {
			stINFO_ROTSPDDATA_R stSpd = lSPDDATA[i];
			stSpd.get( bBuffer );
		}
	}
	
	public void		clear() {
		nCODE 				= 0;
		for( int i = 0; i < lSPDDATA.Count; i++ ) {
			stINFO_ROTSPDDATA_R stSpd = lSPDDATA[i];
			stSpd.clear();
		}
		lSPDDATA.Clear();
	}
}

// 점수 배수 데이터
public class stINFO_SCOREMULTIDATA_R {
	/// <summary>
	/// The code is a Byte and the multiplier a Long, in that order, in both set and get.
	/// </summary>
	public 	int							nCODE;
	public 	int							nVAL_MULTI;

	public stINFO_SCOREMULTIDATA_R() {
		nCODE 				= 0;
		nVAL_MULTI 			= 0;
	}
	~stINFO_SCOREMULTIDATA_R() { }

	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Byte( bBuffer );
		nVAL_MULTI 			= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nCODE );
		PKMAKER.make_Long( bBuffer, nVAL_MULTI );
	}
	
	public void		clear() {
		nCODE 				= 0;
		nVAL_MULTI 			= 0;
	}
}

// 피버 정보
public class stINFO_FEVERINFO_R {
	/// <summary>
	/// nCODE is the only Byte. The seven fields after it are Longs, sent in declaration order.
	/// </summary>
	public 	int							nCODE;
	public 	int							nVAL_KILL;
	public 	int							nVAL_GROW;
	public 	int							nSEC_CHARSPD;
	public 	int							nPER_GROWSPD;
	public 	int							nPER_MAXSPD;
	public 	int							nSEC_TIME;
	public 	int							nSEC_MON_SPAWN;

	public stINFO_FEVERINFO_R() {
		nCODE 				= 0;
		nVAL_KILL 			= 0;
		nVAL_GROW 			= 0;
		nSEC_CHARSPD 		= 0;
		nPER_GROWSPD 		= 0;
		nPER_MAXSPD 		= 0;
		nSEC_TIME 			= 0;
		nSEC_MON_SPAWN 		= 0;
	}
	~stINFO_FEVERINFO_R() { }

	/// <summary>
	/// Reads one Byte and seven Longs. Reordering the fields would require the same change in get.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nCODE 				= PKMAKER.get_Byte( bBuffer );
		nVAL_KILL 			= PKMAKER.get_Long( bBuffer );
		nVAL_GROW 			= PKMAKER.get_Long( bBuffer );
		nSEC_CHARSPD 		= PKMAKER.get_Long( bBuffer );
		nPER_GROWSPD 		= PKMAKER.get_Long( bBuffer );
		nPER_MAXSPD 		= PKMAKER.get_Long( bBuffer );
		nSEC_TIME 			= PKMAKER.get_Long( bBuffer );
		nSEC_MON_SPAWN 		= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Byte( bBuffer, nCODE );
		PKMAKER.make_Long( bBuffer, nVAL_KILL );
		PKMAKER.make_Long( bBuffer, nVAL_GROW );
		PKMAKER.make_Long( bBuffer, nSEC_CHARSPD );
		PKMAKER.make_Long( bBuffer, nPER_GROWSPD );
		PKMAKER.make_Long( bBuffer, nPER_MAXSPD );
		PKMAKER.make_Long( bBuffer, nSEC_TIME );
		PKMAKER.make_Long( bBuffer, nSEC_MON_SPAWN );
	}
	
	public void		clear() {
		nCODE 				= 0;
		nVAL_KILL 			= 0;
		nVAL_GROW 			= 0;
		nSEC_CHARSPD 		= 0;
		nPER_GROWSPD 		= 0;
		nPER_MAXSPD 		= 0;
		nSEC_TIME 			= 0;
		nSEC_MON_SPAWN 		= 0;
	}
}

// 동료 킬 카운트 데이터
public class stINFO_PETKILLDATA_R {
	public 	int							nIDX_H;					// 펫 IDX 값
	public 	int							nIDX_L;					// 펫 IDX 값
	/// <summary>
	/// The count to be added, per the field note. This record only carries the value and does no
	/// adding itself.
	/// </summary>
	public 	int							nKILLCOUNT;				// 추가될 킬 카운트

	public stINFO_PETKILLDATA_R() {
		nIDX_H 				= 0;
		nIDX_L 				= 0;
		nKILLCOUNT 			= 0;
	}
	~stINFO_PETKILLDATA_R() { }
	
	/// <summary>
	/// Three Longs: the two index parts in H, L order, then the kill count.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nIDX_H 				= PKMAKER.get_Long( bBuffer );
		nIDX_L 				= PKMAKER.get_Long( bBuffer );
		nKILLCOUNT 			= PKMAKER.get_Long( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nIDX_H );
		PKMAKER.make_Long( bBuffer, nIDX_L );
		PKMAKER.make_Long( bBuffer, nKILLCOUNT );
	}
	
	public void		clear() {
		nIDX_H 				= 0;
		nIDX_L 				= 0;
		nKILLCOUNT 			= 0;
	}
}

// 유저 정보
public class stINFO_USERINFO_R {
	/// <summary>
	/// The four nested records are created in the constructor and each one reads, writes and clears
	/// itself. Only nISFRIEND is handled directly here.
	/// </summary>
	public	stINFO_PROFILEINFO 			stPROFILE;				// 유저 프로필 정보
	public 	stINFO_USERRECORD 			stRECORD;				// 유저 레코드
	public 	stINFO_CONNECTINFO 			stCONNECTINFO;			// 유저 접속 정보
	public	int 						nISFRIEND;				// 친구 여부
	/// <summary>
	/// This is a stINFO_FLEETINFO_R, not the stINFO_GAMEFLEETINFO_R defined above. Its layout is
	/// whatever that type's own set and get define.
	/// </summary>
	public 	stINFO_FLEETINFO_R 			stMYFLEET;				// 함대 정보
	
	public stINFO_USERINFO_R() {
		stPROFILE 			= new stINFO_PROFILEINFO();
		stRECORD 			= new stINFO_USERRECORD();
		stCONNECTINFO 		= new stINFO_CONNECTINFO();
		nISFRIEND 			= 0;
		stMYFLEET 			= new stINFO_FLEETINFO_R();
	}
	~stINFO_USERINFO_R() { }
	
	/// <summary>
	/// Reads profile, record and connect info, then the friend flag as a Byte, then the fleet. get
	/// writes in this same order.
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		stPROFILE.set( bBuffer );
		stRECORD.set( bBuffer );
		stCONNECTINFO.set( bBuffer );
		nISFRIEND 			= PKMAKER.get_Byte( bBuffer );
		stMYFLEET.set( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		stPROFILE.get( bBuffer );
		stRECORD.get( bBuffer );
		stCONNECTINFO.get( bBuffer );
		PKMAKER.make_Byte( bBuffer, nISFRIEND );
		stMYFLEET.get( bBuffer );
	}
	
	/// <summary>
	/// Delegates to each nested record's clear and zeroes the friend flag. The nested objects are
	/// kept, not replaced.
	/// </summary>
	public void		clear() {
		stPROFILE.clear();
		stRECORD.clear();
		stCONNECTINFO.clear();
		nISFRIEND 			= 0;
		stMYFLEET.clear();
	}
}

// 페이스북 초대 데이터
public class stINFO_FBINVITEDATA {
	public 	int						nINVITECOUNT;				// 초대 수
	public 	int						nRECEIVEGOLD;				// 받을 골드
	/// <summary>
	/// Sent as a Byte after the two Longs above.
	/// </summary>
	public 	int						nISGET;						// 보상 가능 상태

	public stINFO_FBINVITEDATA() {
		nINVITECOUNT 		= 0;
		nRECEIVEGOLD 		= 0;
		nISGET 				= 0;
	}
	~stINFO_FBINVITEDATA() { }
	
	/// <summary>
	/// Two Longs (invite count, gold) followed by one Byte (nISGET).
	/// </summary>
	public void		set( ByteBuffer[] bBuffer ) {
		nINVITECOUNT 		= PKMAKER.get_Long( bBuffer );
		nRECEIVEGOLD 		= PKMAKER.get_Long( bBuffer );
		nISGET 				= PKMAKER.get_Byte( bBuffer );
	}
	
	public void		get( ByteBuffer bBuffer ) {
		PKMAKER.make_Long( bBuffer, nINVITECOUNT );
		PKMAKER.make_Long( bBuffer, nRECEIVEGOLD );
		PKMAKER.make_Byte( bBuffer, nISGET );
	}
	
	public void		clear() {
		nINVITECOUNT 		= 0;
		nRECEIVEGOLD 		= 0;
		nISGET 				= 0;
	}
}

// 접속됨
public class R_INFO_CONNECTED {
	/// <summary>
	/// Takes the buffer array but reads nothing from it, so no bytes are consumed.
	/// </summary>
	public R_INFO_CONNECTED( ByteBuffer[] bBuffer )	{ }
	~R_INFO_CONNECTED( ) { }
	
	/// <summary>
	/// There are no fields, so there is nothing to reset.
	/// </summary>
	public void	clear() {
	}
}

// 접속 끊김
public class R_INFO_CONNECTEDEND {
	/// <summary>
	/// Like R_INFO_CONNECTED, it ignores the buffer and consumes no bytes.
	/// </summary>
	public R_INFO_CONNECTEDEND( ByteBuffer[] bBuffer )	{ }
	~R_INFO_CONNECTEDEND( ) { }
	
	public void	clear() {
	}
}
