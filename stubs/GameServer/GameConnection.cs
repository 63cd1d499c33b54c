// Plain stand-in for the game's web and socket servers, written for this project: one game-socket
// connection. Frames are as GameSocket (src/GameSocket.cs) writes them, in both directions:
//   [Long body length][Long packet id][body]
// read and written with GameSocket's own ReadFrame and MakeFrame.
using System;
using System.Net.Sockets;

namespace GameServerStub
{
	public class GameConnection
	{
		readonly GameServer _server;
		readonly TcpClient _client;
		readonly NetworkStream _stream;
		readonly object _writeLock = new object();

		public GameConnection(GameServer server, TcpClient client)
		{
			_server = server;
			_client = client;
			_client.NoDelay = true;
			_stream = client.GetStream();
		}

		/// <summary>Reads frames until the client closes; hands each to the server's handler for its id, in order.</summary>
		public void Run()
		{
			int id;
			ByteBuffer body;
			while (GameSocket.ReadFrame(_stream, out id, out body))
			{
				try
				{
					_server.Dispatch(this, id, new ByteBuffer[] { body });
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("GameServer: packet " + id + ": " + e);
				}
			}
			Close();
		}

		/// <summary>Sends one frame: the reply body under the request's id.</summary>
		public void Send(int id, ByteBuffer body)
		{
			ByteBuffer frame = GameSocket.MakeFrame(id, body.array(), body._nAddPos);
			lock (_writeLock)
			{
				try
				{
					_stream.Write(frame.array(), 0, frame._nAddPos);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("GameServer: send of packet " + id + " failed: " + e.Message);
				}
			}
		}

		/// <summary>A refusal: one string under the negated request id (e.g. -4002 with R_INFO_CONNECTREQERR's szERRMSG).</summary>
		public void Refuse(int id, string message)
		{
			ByteBuffer body = new ByteBuffer();
			PKMAKER.make_String(body, message);
			Send(-id, body);
		}

		public void Close()
		{
			_client.Close();
			_server.Forget(this);
		}
	}
}
