// Stand-in for Unity 4's engine API (WWW, WWWForm): real HTTP with System.Net.Http on a background task,
// every URL mapped through Engine.MapUrl; a file:// address reads the local file. Written for this project;
// not the vendor's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		/// <summary>
		/// The client gives up on a request after a fixed 30 seconds, a limit that Unity's WWW
		/// neither sets nor lets a caller change.
		/// </summary>
		static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseProxy = false, AllowAutoRedirect = true }) { Timeout = TimeSpan.FromSeconds(30) };

		readonly string m_Url;
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		string m_Charset;
		Texture m_Texture;

		public WWW(string url) : this(url, null, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers, form) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, null) { }

		WWW(string url, byte[] postData, Dictionary<string, string> headers, WWWForm form)
		{
			m_Url = url;
			// A file:// address reads the local file, as Unity's WWW does.
			Uri file;
			if (postData == null && url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) && Uri.TryCreate(url, UriKind.Absolute, out file))
			{
				try { m_Bytes = File.ReadAllBytes(file.LocalPath); }
				catch (Exception e) { m_Error = "Couldn't open file " + file.LocalPath + ": " + e.Message; }
				m_Done = true;
				return;
			}
			string mapped = Engine.MapUrl(url);
			HttpRequestMessage req;
			try
			{
				req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, mapped);
				if (postData != null)
				{
					ByteArrayContent content = new ByteArrayContent(postData);
					content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/x-www-form-urlencoded");
					req.Content = content;
				}
				if (headers != null)
				{
					foreach (KeyValuePair<string, string> h in headers)
					{
						if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
						{
							if (req.Content != null) req.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(h.Value);
						}
						else if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
							req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
			}
			catch (Exception e)
			{
				m_Error = e.Message;
				m_Done = true;
				return;
			}
			Task.Run(() => Fetch(req));
		}

		async Task Fetch(HttpRequestMessage req)
		{
			try
			{
				using (HttpResponseMessage resp = await s_Client.SendAsync(req).ConfigureAwait(false))
				{
					byte[] body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (resp.Content.Headers.ContentType != null) m_Charset = resp.Content.Headers.ContentType.CharSet;
					m_Bytes = body;
					if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				Exception inner = e;
				while (inner.InnerException != null) inner = inner.InnerException;
				m_Error = inner.Message;
			}
			finally
			{
				req.Dispose();
				m_Done = true;
			}
		}

		public bool isDone { get { return m_Done; } }

		public string error { get { return m_Done ? m_Error : null; } }

		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

		public string text
		{
			get
			{
				if (!m_Done) return "";
				Encoding enc = Encoding.UTF8;
				if (!string.IsNullOrEmpty(m_Charset))
				{
					try { enc = Encoding.GetEncoding(m_Charset.Trim('"')); } catch (ArgumentException) { }
				}
				using (StreamReader r = new StreamReader(new MemoryStream(m_Bytes), enc, true))
					return r.ReadToEnd();
			}
		}

		// A placeholder texture named after the URL.
		public Texture texture
		{
			get
			{
				if (m_Texture == null)
				{
					m_Texture = new Texture();
					m_Texture.name = m_Url;
				}
				return m_Texture;
			}
		}

		public static string EscapeURL(string s) { return s == null ? null : WebUtility.UrlEncode(s); }
	}

	// Fields sent as application/x-www-form-urlencoded, or multipart/form-data once binary data is added.
	public class WWWForm
	{
		sealed class Field
		{
			public string name;
			public byte[] data;
			public string fileName;
			public string mimeType;
			public bool binary;
		}

		readonly List<Field> m_Fields = new List<Field>();
		bool m_Multipart;
		readonly string m_Boundary = "----UnityWWWForm" + Guid.NewGuid().ToString("N").Substring(0, 16);

		public WWWForm() { }

		public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }

		public void AddField(string fieldName, string value, Encoding e)
		{
			Field f = new Field();
			f.name = fieldName;
			f.data = e.GetBytes(value ?? "");
			f.mimeType = "text/plain; charset=\"" + e.WebName + "\"";
			m_Fields.Add(f);
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			Field f = new Field();
			f.name = fieldName;
			f.data = contents ?? new byte[0];
			f.fileName = fileName ?? fieldName + ".dat";
			f.mimeType = mimeType ?? "application/octet-stream";
			f.binary = true;
			m_Fields.Add(f);
			m_Multipart = true;
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = m_Multipart ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				MemoryStream ms = new MemoryStream();
				if (!m_Multipart)
				{
					bool first = true;
					foreach (Field f in m_Fields)
					{
						string part = (first ? "" : "&") + WWW.EscapeURL(f.name) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(f.data));
						byte[] b = Encoding.UTF8.GetBytes(part);
						ms.Write(b, 0, b.Length);
						first = false;
					}
					return ms.ToArray();
				}
				foreach (Field f in m_Fields)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("--").Append(m_Boundary).Append("\r\n");
					sb.Append("Content-Disposition: form-data; name=\"").Append(f.name).Append('"');
					if (f.binary) sb.Append("; filename=\"").Append(f.fileName).Append('"');
					sb.Append("\r\nContent-Type: ").Append(f.mimeType).Append("\r\n\r\n");
					byte[] head = Encoding.UTF8.GetBytes(sb.ToString());
					ms.Write(head, 0, head.Length);
					ms.Write(f.data, 0, f.data.Length);
					ms.Write(new byte[] { 13, 10 }, 0, 2);
				}
				byte[] tail = Encoding.UTF8.GetBytes("--" + m_Boundary + "--\r\n");
				ms.Write(tail, 0, tail.Length);
				return ms.ToArray();
			}
		}
	}
}
