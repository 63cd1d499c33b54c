// Plain stand-in for the game's web and socket servers, written for this project: the my-info screen and
// the top bar. Socket: my page (4016), option change (4018), photo state (4020), push registration
// (4079). Web: the web shop's cash balance (REQ_USER_ONCASH), the country code (REQ_GET_CONTRYCODE),
// the photo upload (REQ_UPLOAD_PHOTO, multipart) and download (REQ_DOWNLOAD_PHOTO, the picture's bytes).
//
// Photos: an upload is kept under a new name and waits for approval (Account.PendingPhoto,
// PhotoWaitState 2) until someone sets the account's state: 3 approved (the name becomes
// Account.Photo), 4 rejected. Nothing here approves on its own.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace GameServerStub
{
	public partial class GameServer
	{
		/// <summary>The country code answered for every address (REQ_GET_CONTRYCODE): "ID", the game's home country, or another.</summary>
		public string CountryCode = "ID";

		/// <summary>Stored pictures by name: what REQ_DOWNLOAD_PHOTO?photo=NAME answers.</summary>
		public readonly Dictionary<string, byte[]> PhotoFiles = new Dictionary<string, byte[]>();

		int _nextPhoto = 1;

		void RegisterMyInfo()
		{
			Handlers[4016] = OnMyPageReq;
			Handlers[4018] = OnOptionChange;
			Handlers[4020] = OnPhotoInfoReq;
			Handlers[4079] = OnSetPushMessage;
		}

		// ---- Records ----

		public stINFO_USERINFO UserInfo(Account a)
		{
			stINFO_USERINFO u = new stINFO_USERINFO();
			u.stPROFILE.szID = a.ID;
			u.stPROFILE.szNICK = a.Nick;
			u.stPROFILE.nSEX = a.Sex;
			u.stPROFILE.nLEVEL = LevelOf(a.LevelPoints);
			u.stPROFILE.szPHOTO = a.Photo;
			u.stPROFILE.nGAMEMONEY_H = High(a.GameMoney);
			u.stPROFILE.nGAMEMONEY_L = Low(a.GameMoney);
			u.stPROFILE.nCOIN_H = High(a.Coins);
			u.stPROFILE.nCOIN_L = Low(a.Coins);
			u.stPROFILE.szSTATUSMSG = a.StatusMsg;
			u.stPROFILE.nAUTHPHONE = a.IsConfirmPhoneNum;
			u.stRECORD.nBESTSCORE_H = High(a.BestScore);
			u.stRECORD.nBESTSCORE_L = Low(a.BestScore);
			u.stCONNECTINFO.szLASTCONNECT = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			u.stCONNECTINFO.szLASTGAMECODE = gPTBuffer.GetGameCode();
			u.stCONNECTINFO.nISCONNECTED = 1;
			u.stCONNECTINFO.szCURGAMECODE = gPTBuffer.GetGameCode();
			return u;
		}

		/// <summary>
		/// A photo waiting or rejected is sent with nUSE 0 (not shown as the player's photo); otherwise
		/// the approved photo, usable when there is one.
		/// </summary>
		public stINFO_PHOTOINFO PhotoInfo(Account a)
		{
			stINFO_PHOTOINFO p = new stINFO_PHOTOINFO();
			p.nWAITSTATE = a.PhotoWaitState;
			if (a.PhotoWaitState == 2 || a.PhotoWaitState == 4)
			{
				p.szPHOTO = a.PendingPhoto;
				p.nUSE = 0;
			}
			else
			{
				p.szPHOTO = a.Photo;
				p.nUSE = a.Photo.Length > 0 ? 1 : 0;
			}
			return p;
		}

		// ---- Socket handlers ----

		/// <summary>4016 S_INFO_MYPAGEREQ → R_INFO_MYPAGEREQ (user info, level, options, photo).</summary>
		void OnMyPageReq(GameConnection conn, ByteBuffer[] body)
		{
			string id = PKMAKER.get_String(body);
			string sid = PKMAKER.get_String(body);
			PKMAKER.get_Byte(body);         // nLANG
			PKMAKER.get_String(body);       // szGAMECODE

			Account a = Authorized(conn, 4016, id, sid);
			if (a == null)
				return;
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				UserInfo(a).get(b);
				CasualLevel(a, false).get(b);
				UserOption(a).get(b);
				PhotoInfo(a).get(b);
			}
			conn.Send(4016, b);
		}

		/// <summary>4018 S_INFO_OPTIONCHANGE → R_INFO_OPTIONCHANGE, the options as saved.</summary>
		void OnOptionChange(GameConnection conn, ByteBuffer[] body)
		{
			string id = PKMAKER.get_String(body);
			string sid = PKMAKER.get_String(body);
			PKMAKER.get_Byte(body);         // nLANG
			int recMsg = PKMAKER.get_Byte(body);
			int recInvite = PKMAKER.get_Byte(body);
			string status = PKMAKER.get_String(body);

			Account a = Authorized(conn, 4018, id, sid);
			if (a == null)
				return;
			if (recMsg > 2 || recInvite > 1)
			{
				conn.Refuse(4018, "These options do not exist.");
				return;
			}
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				a.RecMsg = recMsg;
				a.RecInviteFriend = recInvite;
				a.StatusMsg = status;
				UserOption(a).get(b);
			}
			conn.Send(4018, b);
		}

		/// <summary>4020 S_INFO_PHOTOINFOREQ → R_INFO_PHOTOINFOREQ.</summary>
		void OnPhotoInfoReq(GameConnection conn, ByteBuffer[] body)
		{
			string id = PKMAKER.get_String(body);
			string sid = PKMAKER.get_String(body);
			PKMAKER.get_Byte(body);         // nLANG

			Account a = Authorized(conn, 4020, id, sid);
			if (a == null)
				return;
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
				PhotoInfo(a).get(b);
			conn.Send(4020, b);
		}

		/// <summary>4079 S_INFO_SETPUSHMESSAGE → R_INFO_SETPUSHMESSAGE: registers (1) or removes (0) the device.</summary>
		void OnSetPushMessage(GameConnection conn, ByteBuffer[] body)
		{
			string id = PKMAKER.get_String(body);
			string sid = PKMAKER.get_String(body);
			PKMAKER.get_String(body);       // szGAMECODE
			PKMAKER.get_Byte(body);         // nLANG
			PKMAKER.get_Byte(body);         // nDEVICETYPE
			int receive = PKMAKER.get_Byte(body);
			string device = Encoding.UTF8.GetString(PKMAKER.get_ByteArray(body));

			Account a = Authorized(conn, 4079, id, sid);
			if (a == null)
				return;
			ByteBuffer b = new ByteBuffer();
			lock (Lock)
			{
				if (receive == 1 && device.Length == 0)
				{
					PKMAKER.make_Byte(b, 0);
					PKMAKER.make_Byte(b, a.PushDeviceId.Length > 0 ? 1 : 0);
					PKMAKER.make_String(b, "No device to register.");
				}
				else
				{
					a.PushDeviceId = receive == 1 ? device : string.Empty;
					PKMAKER.make_Byte(b, 1);
					PKMAKER.make_Byte(b, receive == 1 ? 1 : 0);
					PKMAKER.make_String(b, receive == 1 ? "Push messages on." : "Push messages off.");
				}
			}
			conn.Send(4079, b);
		}

		// ---- Web ----

		/// <summary>REQ_USER_ONCASH?userid=&amp;sid=: "0|cash" for the login's account, else "1|message". The cash is the account's gold.</summary>
		string OnCash(NameValueCollection q)
		{
			Account a = AccountOf(q["userid"], q["sid"]);
			if (a == null)
				return Page("1|" + Expired);
			lock (Lock)
				return Page("0|" + a.GameMoney);
		}

		string ContryCode(NameValueCollection q)
		{
			return Page(CountryCode);
		}

		/// <summary>
		/// The photo addresses, which carry bytes rather than a page: the upload (a multipart POST whose
		/// "fileupload" part is named "&lt;ID&gt;.png": the file name is the only identity it carries) and
		/// the download. False for every other path.
		/// </summary>
		bool AnswerPhoto(HttpListenerContext ctx, string path)
		{
			int status = 200;
			string type = "text/html; charset=utf-8";
			byte[] reply;
			if (path == WEBURL.REQ_UPLOAD_PHOTO.ToString().ToLower())
			{
				string error;
				try
				{
					error = UploadPhoto(ctx.Request);
				}
				catch (Exception e)
				{
					error = "The upload could not be read: " + e.Message;
				}
				if (error != null)
					status = 400;
				reply = Encoding.UTF8.GetBytes(Page(error ?? "0"));
				Console.WriteLine("GameServer: web " + ctx.Request.Url.PathAndQuery + " (upload) -> " + (error ?? "0"));
			}
			else if (path == WEBURL.REQ_DOWNLOAD_PHOTO.ToString().ToLower())
			{
				string name = ctx.Request.QueryString["photo"] ?? string.Empty;
				lock (Lock)
					PhotoFiles.TryGetValue(name, out reply);
				if (reply == null)
				{
					status = 404;
					reply = Encoding.UTF8.GetBytes(Page("no photo " + name));
				}
				else
					type = "image/png";
				Console.WriteLine("GameServer: web " + ctx.Request.Url.PathAndQuery + " -> " + (status == 200 ? reply.Length + " bytes" : "404"));
			}
			else
				return false;

			Respond(ctx, status, type, reply);
			return true;
		}

		/// <summary>Keeps the uploaded picture as the account's photo waiting for approval; null, or what is wrong.</summary>
		string UploadPhoto(HttpListenerRequest req)
		{
			byte[] body;
			using (MemoryStream ms = new MemoryStream())
			{
				req.InputStream.CopyTo(ms);
				body = ms.ToArray();
			}
			string fileName;
			byte[] data = MultipartFile(body, req.ContentType ?? string.Empty, "fileupload", out fileName);
			if (data == null || data.Length == 0)
				return "No file in the upload.";
			if (!fileName.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
				return "The file must be a .png.";

			lock (Lock)
			{
				Account a;
				if (!Accounts.TryGetValue(fileName.Substring(0, fileName.Length - 4).ToLower(), out a))
					return "The ID " + fileName + " names is not registered.";
				string name = a.ID + "_" + _nextPhoto++ + ".png";
				PhotoFiles[name] = data;
				a.PendingPhoto = name;
				a.PhotoWaitState = 2;
			}
			return null;
		}

		/// <summary>The bytes and file name of the multipart/form-data part named field; null if there is none.</summary>
		static byte[] MultipartFile(byte[] body, string contentType, string field, out string fileName)
		{
			fileName = string.Empty;
			int at = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
			if (at < 0)
				return null;
			string boundary = contentType.Substring(at + 9).Trim().Trim('"');
			byte[] delimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);

			// Each part: "--boundary\r\n", headers, "\r\n\r\n", content, then "\r\n--boundary".
			int pos = IndexOf(body, Encoding.ASCII.GetBytes("--" + boundary), 0);
			while (pos >= 0)
			{
				int headStart = pos + boundary.Length + 4;
				int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headStart);
				if (headEnd < 0)
					return null;
				int next = IndexOf(body, delimiter, headEnd + 4);
				if (next < 0)
					return null;
				string head = Encoding.UTF8.GetString(body, headStart, headEnd - headStart);
				if (head.Contains("name=\"" + field + "\""))
				{
					int f = head.IndexOf("filename=\"", StringComparison.Ordinal);
					if (f >= 0)
						fileName = head.Substring(f + 10, head.IndexOf('"', f + 10) - (f + 10));
					byte[] data = new byte[next - (headEnd + 4)];
					Array.Copy(body, headEnd + 4, data, 0, data.Length);
					return data;
				}
				pos = next + 2;
			}
			return null;
		}

		static int IndexOf(byte[] data, byte[] pattern, int from)
		{
			for (int i = from; i <= data.Length - pattern.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return i;
			}
			return -1;
		}
	}
}
