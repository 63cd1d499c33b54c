/*
 * Serializes the same fields as S_INFO_FBINVITECOUNT minus the count, in the same order, into one
 * packet sent through GameSocket under code 4094; clear resets every field for reuse.
 */
using UnityEngine;


public class S_INFO_FBINVITEINFO {
    public string	szID;
	public string	szSID;
	public int		nLANG;
	public string	szGAMECODE;
	public string	szFACEBOOKIDNO;		// 초대받은 사람 ID
	
	public S_INFO_FBINVITEINFO() {
        szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;
		szFACEBOOKIDNO	= string.Empty;
	}

	/// <summary>
	/// Reordering these calls changes the byte layout of the payload.
	/// </summary>
	public void send(){
	    ByteBuffer	buf	= new ByteBuffer();
		PKMAKER.make_String(buf, szID);
		PKMAKER.make_String(buf, szSID);
		PKMAKER.make_Byte(buf, nLANG);
		PKMAKER.make_String(buf, szGAMECODE);		
		PKMAKER.make_String(buf, szFACEBOOKIDNO);
		GameSocket.WritePacket(4094, buf.array(), buf._nAddPos);
	}
	
	~S_INFO_FBINVITEINFO() {}	
	
	public void clear() {
        szID			= string.Empty;
		szSID			= string.Empty;
		nLANG			= 0;
		szGAMECODE		= string.Empty;
		szFACEBOOKIDNO	= string.Empty;
	}	
}
