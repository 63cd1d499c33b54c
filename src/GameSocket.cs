using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// The client of the game socket. Every frame on the connection, in both directions, is
///   [Long body length][Long packet id][body, body-length bytes]
/// with the two header Longs in PKMAKER's format and the body as PKMAKER built it. A reply comes
/// back under its request's id; a refusal of a 40xx request comes back under the negated id (for
/// example -4002 with an R_INFO_CONNECTREQERR body).
/// WritePacket opens a connection when none is open, to Engine.ServerHost at port Engine.SocketPort
/// when that is set, else gPTBuffer.serverPort, and sends one frame. A background thread receives
/// the frames and queues them; the scene's socket-process component takes them, one per call, with
/// ReadPacket from its Update. When every request sent on the connection has had its reply, the
/// client closes it.
/// </summary>
public static class GameSocket
{
	/// <summary>
	/// Request ids of the lobby packets, by name: each is PK.S_ of the same name.
	/// </summary>
	public static class IN_PLAY_PACKET
	{
		public const int CHATMESSAGE			= (int)PK.S_CHATMESSAGE;
		public const int GAMEROOMCREATE			= (int)PK.S_GAMEROOMCREATE;
		public const int BADIDSINGO				= (int)PK.S_BADIDSINGO;
		public const int LOBBYUSERINFOREQUEST	= (int)PK.S_LOBBYUSERINFOREQUEST;
		public const int INVITESETUP			= (int)PK.S_INVITESETUP;
		public const int JACKPOT_OPEN			= (int)PK.S_JACKPOT_OPEN;
		public const int LOBBYJJOKJIMESSAGE		= (int)PK.S_LOBBYJJOKJIMESSAGE;
		public const int LOBBYONECHATMSG		= (int)PK.S_LOBBYONECHATMSG;
		public const int LOBBYEMOTICONSEND		= (int)PK.S_LOBBYEMOTICONSEND;
		public const int LOBBYAVATARPOSITION	= (int)PK.S_LOBBYAVATARPOSITION;
		public const int LOBBYCHANNELLISTINFO	= (int)PK.S_LOBBYCHANNELLISTINFO;
		public const int CHECKINCHANNEL			= (int)PK.S_CHECKINCHANNEL;
		public const int SUPERHOSTISUSEDREQUEST	= (int)PK.S_SUPERHOSTISUSEDREQUEST;
		public const int GAMEATTACKREQUEST		= (int)PK.S_GAMEATTACKREQUEST;
	}

	static readonly object			_lock		= new object();
	static TcpClient				_client		= null;		// the open connection, null when none
	static NetworkStream			_stream		= null;
	static int						_nWaiting	= 0;		// requests sent on it that have had no reply yet
	static bool						_bSent		= false;	// the last WritePacket sent its frame
	static readonly Queue<KeyValuePair<int, ByteBuffer>>	_queue	= new Queue<KeyValuePair<int, ByteBuffer>>();

	/// <summary>
	/// True while a socket request is in progress: from the WritePacket that opens the connection
	/// until every request sent on it has had its reply, or until End().
	/// </summary>
	public static bool isActive
	{
		get { lock( _lock ) return _client != null; }
	}

	/// <summary>
	/// True when the last WritePacket sent its frame, whether or not the connection has closed since
	/// (it closes as soon as the last reply is in).
	/// </summary>
	public static bool isSent
	{
		get { lock( _lock ) return _bSent; }
	}

	/// <summary>
	/// Sends the first nLength bytes of bData as the body of one frame with id nId, opening the
	/// connection first when none is open. A request that cannot be sent is refused here as the
	/// server refuses one: a frame under the negated id with the can't-join message is queued.
	/// </summary>
	public static void WritePacket( int nId, byte[] bData, int nLength )
	{
		ByteBuffer bFrame = MakeFrame( nId, bData, nLength );

		lock( _lock )
		{
			_bSent = false;
			if( _client == null && !open() )
			{
				refuse( nId );
				return;
			}
			_nWaiting++;
			try
			{
				_stream.Write( bFrame.array(), 0, bFrame._nAddPos );
				_bSent = true;
			}
			catch( System.Exception e )
			{
				Debug.Log( "GameSocket: send of packet " + nId + " failed: " + e.Message );
				close();
				refuse( nId );
			}
		}
	}

	// Called under _lock.
	static void refuse( int nId )
	{
		ByteBuffer bBody = new ByteBuffer();
		PKMAKER.make_String( bBody, LTEXTMSG.get( LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR ) );
		_queue.Enqueue( new KeyValuePair<int, ByteBuffer>( -nId, bBody ) );
	}

	/// <summary>
	/// Takes the oldest received frame: its id, and its body wrapped as the R_ constructors read
	/// it. Returns false, with a null buffer, when none is waiting. The lobby family's free-money
	/// replies are not returned: they go to gPTBuffer here, in whatever scene reads.
	/// </summary>
	public static bool ReadPacket( out int nId, out ByteBuffer[] bBuffer )
	{
		while( take( out nId, out bBuffer ) )
		{
			if( nId == (int)PK.R_FREEMONEYSETCOMPLETE )
				gPTBuffer.rec_FreeMoney( bBuffer );
			else if( nId == (int)PK.R_FREEMONEYSETERROR )
				gPTBuffer.rec_FreeMoney_Error( bBuffer );
			else
				return true;
		}
		return false;
	}

	static bool take( out int nId, out ByteBuffer[] bBuffer )
	{
		lock( _lock )
		{
			if( _queue.Count == 0 )
			{
				nId = 0;
				bBuffer = null;
				return false;
			}
			KeyValuePair<int, ByteBuffer> kFrame = _queue.Dequeue();
			nId = kFrame.Key;
			bBuffer = new ByteBuffer[] { kFrame.Value };
			return true;
		}
	}

	/// <summary>
	/// Closes whatever connection is open and drops the frames not yet read.
	/// </summary>
	public static void End()
	{
		lock( _lock )
		{
			if( _client != null )
				close();
			_queue.Clear();
		}
	}

	// Called under _lock.
	static bool open()
	{
		string szHost = UnityEngine.Engine.ServerHost;
		int nPort = UnityEngine.Engine.SocketPort > 0 ? UnityEngine.Engine.SocketPort : gPTBuffer.serverPort;
		TcpClient client = new TcpClient();
		try
		{
			client.Connect( szHost, nPort );
		}
		catch( SocketException e )
		{
			Debug.Log( "GameSocket: cannot connect to " + szHost + ":" + nPort + ": " + e.Message );
			client.Close();
			return false;
		}
		client.NoDelay = true;
		_client = client;
		_stream = client.GetStream();
		_nWaiting = 0;
		Thread thread = new Thread( receive );
		thread.IsBackground = true;
		thread.Start( _stream );
		return true;
	}

	// Called under _lock.
	static void close()
	{
		_client.Close();
		_client = null;
		_stream = null;
		_nWaiting = 0;
	}

	/// <summary>
	/// One frame: the header, then the first nLength bytes of bData. The server stand-in writes its
	/// frames with this too.
	/// </summary>
	public static ByteBuffer MakeFrame( int nId, byte[] bData, int nLength )
	{
		ByteBuffer bFrame = new ByteBuffer();
		PKMAKER.make_Long( bFrame, nLength );
		PKMAKER.make_Long( bFrame, nId );
		byte[] bBody = new byte[nLength];
		System.Array.Copy( bData, bBody, nLength );
		bFrame.put( bBody );
		return bFrame;
	}

	/// <summary>
	/// Reads one whole frame from the stream; false when the stream ends or breaks first. The server
	/// stand-in reads its frames with this too.
	/// </summary>
	public static bool ReadFrame( Stream stream, out int nId, out ByteBuffer bBody )
	{
		nId = 0;
		bBody = null;
		byte[] bHeader = new byte[8];
		if( !readFully( stream, bHeader ) )
			return false;
		ByteBuffer[] bHead = new ByteBuffer[] { new ByteBuffer( bHeader ) };
		int nLength = PKMAKER.get_Long( bHead );
		nId = PKMAKER.get_Long( bHead );
		if( nLength < 0 )
			return false;
		byte[] bData = new byte[nLength];
		if( !readFully( stream, bData ) )
			return false;
		bBody = new ByteBuffer( bData );
		return true;
	}

	// The receive thread of one connection: queues each frame; closes the connection after the
	// reply to the last request sent on it, or when the server closes it.
	static void receive( object oStream )
	{
		NetworkStream stream = (NetworkStream)oStream;
		int nId;
		ByteBuffer bBody;
		while( ReadFrame( stream, out nId, out bBody ) )
		{
			lock( _lock )
			{
				if( _stream != stream )
					return;
				_queue.Enqueue( new KeyValuePair<int, ByteBuffer>( nId, bBody ) );
				if( --_nWaiting <= 0 )
				{
					close();
					return;
				}
			}
		}
		lock( _lock )
		{
			if( _stream == stream )
			{
				Debug.Log( "GameSocket: the server closed the connection" );
				close();
			}
		}
	}

	static bool readFully( Stream stream, byte[] bData )
	{
		int nRead = 0;
		try
		{
			while( nRead < bData.Length )
			{
				int n = stream.Read( bData, nRead, bData.Length - nRead );
				if( n <= 0 )
					return false;
				nRead += n;
			}
		}
		catch( IOException )
		{
			return false;
		}
		catch( System.ObjectDisposedException )
		{
			return false;
		}
		return true;
	}
}
