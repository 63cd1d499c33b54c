/*
 * Holds request fields and, on send, serializes them in a fixed order into one packet written
 * through GameSocket under code 4096; clear restores the constructor defaults for reuse.
 */
using UnityEngine;


public class S_INFO_FBINVITECOUNT {
    public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public int		nINVITECNT;			// 요청 횟수
	public string	szFACEBOOKIDNO;		// 초대받은 사람 ID
	
	public S_INFO_FBINVITECOUNT() {
        szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;
		nINVITECNT		= 0;
		szFACEBOOKIDNO	= string.Empty;
	}

	/// <summary>
	/// Sends only the first buf._nAddPos bytes; nLANG is written as a byte, nINVITECNT as a long.
	/// </summary>
	public void send(){
	    ByteBuffer	buf	= new ByteBuffer();
		PKMAKER.make_String(buf, szID);
		PKMAKER.make_String(buf, szSID);
		PKMAKER.make_Byte(buf, nLANG);
		PKMAKER.make_String(buf, szGAMECODE);		
		PKMAKER.make_Long(buf, nINVITECNT);
		PKMAKER.make_String(buf, szFACEBOOKIDNO);
		GameSocket.WritePacket(4096, buf.array(), buf._nAddPos);
	}
	
	~S_INFO_FBINVITECOUNT() {}	
	
	public void clear() {
        szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;	
		nINVITECNT		= 0;	
		szFACEBOOKIDNO	= string.Empty;
	}	
}
