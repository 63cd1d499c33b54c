/*
 * Checks the packet layer: PKMAKER's field encoders and decoders, the generated records' get and
 * set, and a request sent through GameSocket to a local TcpListener. The expected wire format is
 * written out by hand with Long, Str and Concat: little-endian 32-bit integers, strings as a byte
 * count plus UTF-8, and frames of body length, message id, then body. Readers take a ByteBuffer[],
 * so tests wrap a single buffer, and reading advances _nGetPos until it reaches _nAddPos.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

public class PacketTests
{
	/// <summary>
	/// The get_ and set calls read from a ByteBuffer[], so a single buffer is wrapped in a
	/// one-element array.
	/// </summary>
	static ByteBuffer[] Reader(ByteBuffer b) { return new ByteBuffer[] { b }; }

	// The wire bytes of a Long and a String, spelled out (little-endian, Long byte count + UTF-8).
	static byte[] Long(int v) { return new byte[] { (byte)v, (byte)(v >> 8), (byte)(v >> 16), (byte)(v >> 24) }; }
	/// <summary>
	/// For example Str("é") gives 2, 0, 0, 0, 0xC3, 0xA9.
	/// </summary>
	static byte[] Str(string s) { byte[] t = Encoding.UTF8.GetBytes(s); return Concat(Long(t.Length), t); }
	static byte[] Concat(params byte[][] parts)
	{
		List<byte> all = new List<byte>();
		foreach (byte[] p in parts) all.AddRange(p);
		return all.ToArray();
	}
	/// <summary>
	/// Copies only the bytes written so far, which is up to _nAddPos and not the whole backing
	/// array.
	/// </summary>
	static byte[] Written(ByteBuffer b) { byte[] r = new byte[b._nAddPos]; Array.Copy(b.array(), r, r.Length); return r; }

	[Fact]
	public void Fields_RoundTripWithTheirEdgeValues_AndUnderrunReadsEmpty()
	{
		ByteBuffer b = new ByteBuffer();
		PKMAKER.make_Byte(b, 0);
		PKMAKER.make_Byte(b, 255);
		// 263 keeps only its low byte and reads back as 7.
		PKMAKER.make_Byte(b, 256 + 7);
		PKMAKER.make_Long(b, int.MinValue);
		PKMAKER.make_Long(b, int.MaxValue);
		PKMAKER.make_Long(b, -1);
		PKMAKER.make_String(b, "");
		// A null string and a null byte array read back as "" and an empty array.
		PKMAKER.make_String(b, null);
		PKMAKER.make_String(b, "Xin chào, 한글 " + new string('x', 300));
		PKMAKER.make_ByteArray(b, null);
		PKMAKER.make_ByteArray(b, new byte[] { 0, 255, 10 });

		ByteBuffer[] r = Reader(b);
		Assert.Equal(0, PKMAKER.get_Byte(r));
		Assert.Equal(255, PKMAKER.get_Byte(r));
		Assert.Equal(7, PKMAKER.get_Byte(r));
		Assert.Equal(int.MinValue, PKMAKER.get_Long(r));
		Assert.Equal(int.MaxValue, PKMAKER.get_Long(r));
		Assert.Equal(-1, PKMAKER.get_Long(r));
		Assert.Equal("", PKMAKER.get_String(r));
		Assert.Equal("", PKMAKER.get_String(r));
		Assert.Equal("Xin chào, 한글 " + new string('x', 300), PKMAKER.get_String(r));
		Assert.Empty(PKMAKER.get_ByteArray(r));
		Assert.Equal(new byte[] { 0, 255, 10 }, PKMAKER.get_ByteArray(r));
		// Once all fields are read, the read position equals the write position; nothing is left
		// over or overrun.
		Assert.Equal(b._nAddPos, b._nGetPos);

		// Past the end: 0, "" and an empty array rather than an exception.
		Assert.Equal(0, PKMAKER.get_Byte(r));
		Assert.Equal(0, PKMAKER.get_Long(r));
		Assert.Equal("", PKMAKER.get_String(r));
		Assert.Empty(PKMAKER.get_ByteArray(r));

		// A string whose count runs past the body, and a Long cut short.
		ByteBuffer cut = new ByteBuffer(Concat(Long(50), new byte[] { 65, 66 }));
		// A count of 50 with only 2 bytes behind it gives "" instead of a partial string.
		Assert.Equal("", PKMAKER.get_String(Reader(cut)));
		Assert.Equal(0, PKMAKER.get_Long(Reader(new ByteBuffer(new byte[] { 1, 2 }))));

		// The layout itself.
		ByteBuffer layout = new ByteBuffer();
		PKMAKER.make_Byte(layout, 9);
		PKMAKER.make_Long(layout, 0x01020304);
		PKMAKER.make_String(layout, "é");
		// 9 as one byte, 0x01020304 low byte first, then "é" as count 2 and its two UTF-8 bytes.
		Assert.Equal(new byte[] { 9, 4, 3, 2, 1, 2, 0, 0, 0, 0xC3, 0xA9 }, Written(layout));
	}

	[Fact]
	public void Records_WithNestedLists_ReadBackWhatTheyWrote()
	{
		stINFO_GAMEFLEETINFO_R fleet = new stINFO_GAMEFLEETINFO_R();
		stINFO_GAMESHIP_R ship = new stINFO_GAMESHIP_R();
		ship.nISMAIN = 1; ship.nCODE = 70001; ship.nLEVEL = 3;
		stINFO_SHIPATKDATA_R atk = new stINFO_SHIPATKDATA_R();
		atk.nLEVEL = 3; atk.nVAL_ATK1 = 120; atk.nSEC_ATK_SPD2 = -5;
		ship.lATKDATA.Add(atk);
		// A second, default record checks that empty entries in a list survive too.
		ship.lATKDATA.Add(new stINFO_SHIPATKDATA_R());
		fleet.lMYSHIP.Add(ship);
		stINFO_GAMEPET_R pet = new stINFO_GAMEPET_R();
		pet.stATKDATA.nCODE = 501; pet.nIDX_H = 2; pet.nIDX_L = 99999999; pet.nGRADE = 4;
		stINFO_PETABILITY_R ability = new stINFO_PETABILITY_R();
		ability.nTYPE = 2; ability.nVALUE = 15;
		pet.lABILITY.Add(ability);
		fleet.lMYPET.Add(pet);

		stINFO_USERINFO_R user = new stINFO_USERINFO_R();
		user.stPROFILE.szID = "ann"; user.stPROFILE.szNICK = "Ánh"; user.stPROFILE.nGAMEMONEY_L = 12345;
		user.stCONNECTINFO.szCURCHANNEL = "ch 1"; user.nISFRIEND = 1;
		stINFO_PET_R myPet = new stINFO_PET_R();
		myPet.nCODE = 501; myPet.nPOS = 2;
		user.stMYFLEET.lMYPET.Add(myPet);
		user.stMYFLEET.lMYSHIP.Add(new stINFO_SHIP_R());

		ByteBuffer b = new ByteBuffer();
		// get serialises a record into the buffer and set reads it back, in the same order: fleet,
		// then user.
		fleet.get(b);
		user.get(b);
		byte[] written = Written(b);

		ByteBuffer[] r = Reader(b);
		stINFO_GAMEFLEETINFO_R fleet2 = new stINFO_GAMEFLEETINFO_R();
		fleet2.set(r);
		stINFO_USERINFO_R user2 = new stINFO_USERINFO_R();
		user2.set(r);
		Assert.Equal(b._nAddPos, b._nGetPos);

		Assert.Equal(2, fleet2.lMYSHIP[0].lATKDATA.Count);
		Assert.Equal(-5, fleet2.lMYSHIP[0].lATKDATA[0].nSEC_ATK_SPD2);
		Assert.Equal(99999999, fleet2.lMYPET[0].nIDX_L);
		Assert.Equal(15, fleet2.lMYPET[0].lABILITY[0].nVALUE);
		Assert.Equal("Ánh", user2.stPROFILE.szNICK);
		Assert.Equal("ch 1", user2.stCONNECTINFO.szCURCHANNEL);
		Assert.Equal(2, user2.stMYFLEET.lMYPET[0].nPOS);
		Assert.Single(user2.stMYFLEET.lMYSHIP);

		ByteBuffer again = new ByteBuffer();
		fleet2.get(again);
		user2.get(again);
		// Writing the read-back records again must give the very same bytes as the first pass.
		Assert.Equal(written, Written(again));
	}

	[Fact]
	public void Request_GoesOutFramed_AndItsReplyComesBackAsTheRObject()
	{
		// Port 0 lets the system choose a free loopback port, which is then handed to the client
		// through Engine.SocketPort.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			// Drops any socket left over from an earlier test before connecting.
			GameSocket.End();
			UnityEngine.Engine.SocketPort = ((IPEndPoint)listener.LocalEndpoint).Port;

			S_INFO_CHECKINCHANNEL req = new S_INFO_CHECKINCHANNEL();
			req.szID = "ann"; req.szSID = "s1"; req.nLANG = 2; req.szGAMECODE = "GC"; req.nCHNO = 7;
			req.send();
			Assert.True(GameSocket.isActive);

			using (TcpClient server = listener.AcceptTcpClient())
			{
				NetworkStream stream = server.GetStream();
				stream.ReadTimeout = 5000;
				// nLANG and nCHNO travel as single bytes between the strings.
				byte[] body = Concat(Str("ann"), Str("s1"), new byte[] { 2 }, Str("GC"), new byte[] { 7 });
				byte[] frame = ReadExactly(stream, 8 + body.Length);
				// The frame is the body length, the id 4007 and the body, with both header
				// integers little-endian.
				Assert.Equal(Concat(Long(body.Length), Long(4007), body), frame);

				ByteBuffer reply = new ByteBuffer();
				PKMAKER.make_Byte(reply, 1);
				PKMAKER.make_String(reply, "127.0.0.1");
				PKMAKER.make_Long(reply, 2003);
				PKMAKER.make_Byte(reply, 7);
				PKMAKER.make_String(reply, "");
				byte[] replyBody = Written(reply);
				byte[] replyFrame = Concat(Long(replyBody.Length), Long(4007), replyBody);
				stream.Write(replyFrame, 0, replyFrame.Length);

				int id = 0;
				ByteBuffer[] bBuffer = null;
				Stopwatch sw = Stopwatch.StartNew();
				// Polls for up to 5 seconds, 10 ms at a time, since the reply reaches the client
				// asynchronously.
				while (!GameSocket.ReadPacket(out id, out bBuffer) && sw.ElapsedMilliseconds < 5000)
					System.Threading.Thread.Sleep(10);
				Assert.Equal(4007, id);
				R_INFO_CHECKINCHANNEL answer = new R_INFO_CHECKINCHANNEL(bBuffer);
				Assert.Equal(1, answer.nISSUCCESS);
				Assert.Equal("127.0.0.1", answer.szIP);
				Assert.Equal(2003, answer.nPORT);
				Assert.Equal(7, answer.nCHNO);
				Assert.False(GameSocket.isActive);
				// After the reply the client is no longer active and has closed its end, so the
				// server side reads 0 bytes.
				Assert.Equal(0, stream.Read(new byte[1], 0, 1));
			}
		}
		finally
		{
			// Resets the client socket and the port so later tests start from no connection.
			GameSocket.End();
			UnityEngine.Engine.SocketPort = 0;
			listener.Stop();
		}
	}

	static byte[] ReadExactly(NetworkStream stream, int count)
	{
		byte[] data = new byte[count];
		int read = 0;
		while (read < count)
		{
			int n = stream.Read(data, read, count - read);
			// If the stream ends early, the rest of the array stays zero and the frame comparison
			// fails.
			if (n <= 0) break;
			read += n;
		}
		return data;
	}
}
