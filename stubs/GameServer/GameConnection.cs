// Plain stand-in for the game's web and socket servers, written for this project: one game-socket
// connection. Frames are as GameSocket (src/GameSocket.cs) writes them, in both directions:
//   [Long body length][Long packet id][body]
// with the Longs in PKMAKER's format, so they are read and written with PKMAKER itself.
using System;
using System.IO;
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
			byte[] header = new byte[8];
			while (ReadFully(header))
			{
				ByteBuffer[] head = new ByteBuffer[] { new ByteBuffer(header) };
				int length = PKMAKER.get_Long(head);
				int id = PKMAKER.get_Long(head);
				if (length < 0)
					break;
				byte[] body = new byte[length];
				if (!ReadFully(body))
					break;
				try
				{
					_server.Dispatch(this, id, new ByteBuffer[] { new ByteBuffer(body) });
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
			ByteBuffer frame = new ByteBuffer();
			PKMAKER.make_Long(frame, body._nAddPos);
			PKMAKER.make_Long(frame, id);
			byte[] bytes = new byte[body._nAddPos];
			Array.Copy(body.array(), bytes, body._nAddPos);
			frame.put(bytes);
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

		bool ReadFully(byte[] data)
		{
			int read = 0;
			try
			{
				while (read < data.Length)
				{
					int n = _stream.Read(data, read, data.Length - read);
					if (n <= 0)
						return false;
					read += n;
				}
			}
			catch (IOException)
			{
				return false;
			}
			catch (ObjectDisposedException)
			{
				return false;
			}
			return true;
		}
	}
}
