/// <summary>
/// The settings of a room to create, handed to gPTBuffer.req_MakeRoom, which copies them into
/// S_GAMEROOMCREATE. Not a packet record itself.
/// </summary>
public class stMAKEROOM
{
	public string	szName;				// room name
	public string	szPrivateNo;		// password, empty for none
	public int		nMaxUser;
	public bool		bOpen;
	public int		nRule1;
	public int		nRule2;
	public int		nRule3;
	public int		nRule4;
	public int		nRule5;
	public bool		bIpblock;
	public long		nMoney;				// stake; split into high and low parts when sent
	public int		nMaxWatcher;

	public stMAKEROOM()
	{
		clear();
	}

	public void clear()
	{
		szName		= string.Empty;
		szPrivateNo	= string.Empty;
		nMaxUser	= 0;
		bOpen		= false;
		nRule1		= 0;
		nRule2		= 0;
		nRule3		= 0;
		nRule4		= 0;
		nRule5		= 0;
		bIpblock	= false;
		nMoney		= 0;
		nMaxWatcher	= 0;
	}
}
