///////////////////////////////////////////////////////////////////////////
//                      Auto Create (Do not modifed)
///////////////////////////////////////////////////////////////////////////
public class S_INFO_FINDFRIEND_R
{
    /// <summary>
    /// The five fields are serialized by send in declaration order, with nLANG between szSID and
    /// szGAMECODE.
    /// </summary>
    public string szID;
    public string szSID;
    public int nLANG;
    public string szGAMECODE;
    public string szSEARCHNICK;

	public S_INFO_FINDFRIEND_R()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		szSEARCHNICK = string.Empty;
	}

	/// <summary>
	/// Builds a fresh buffer on each call, so repeated calls send the current field values
	/// independently.
	/// </summary>
	public void send()
	{
		ByteBuffer TempSendBuffer = new ByteBuffer();

		//add data
		PKMAKER.make_String(TempSendBuffer, szID);
		PKMAKER.make_String(TempSendBuffer, szSID);
		// nLANG goes through make_Byte rather than the string writer used for the other fields.
		PKMAKER.make_Byte(TempSendBuffer, nLANG);
		PKMAKER.make_String(TempSendBuffer, szGAMECODE);
		PKMAKER.make_String(TempSendBuffer, szSEARCHNICK);
		// _nAddPos is passed as the length, marking how far the buffer was written.
		GameSocket.WritePacket(4234/*PROTOCOL*/, TempSendBuffer.array(), TempSendBuffer._nAddPos);
	}

	~S_INFO_FINDFRIEND_R()
	{
 	}

	/// <summary>
	/// Restores the constructor's defaults so the object can be refilled and sent again.
	/// </summary>
	public void clear()
	{
		szID = string.Empty;
		szSID = string.Empty;
		nLANG = 0;
		szGAMECODE = string.Empty;
		szSEARCHNICK = string.Empty;
	}
}
