// Stand-in for Unity 4's engine API (Material, Shader, Texture, Texture2D, TextAsset): names and state only, no rendering.
// Written for this project; not the vendor's code.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader s = new Shader();
			s.name = name;
			return s;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Color color = Color.white;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			shader = source.shader;
			mainTexture = source.mainTexture;
			color = source.color;
			name = source.name;
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
		public FilterMode filterMode;
		public TextureWrapMode wrapMode;
	}

	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

	// Keeps the encoded image bytes it was given; reads the size from a PNG header when it can.
	public class Texture2D : Texture
	{
		[NonSerialized] internal byte[] m_Encoded;
		public TextureFormat format = TextureFormat.RGBA32;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; this.format = format; }

		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0) return false;
			m_Encoded = (byte[])data.Clone();
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			return true;
		}

		public byte[] EncodeToPNG() { return m_Encoded != null ? (byte[])m_Encoded.Clone() : new byte[0]; }
		public byte[] EncodeToJPG() { return EncodeToPNG(); }

		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public bool Resize(int width, int height) { this.width = width; this.height = height; return true; }
		public void SetPixel(int x, int y, Color color) { }
		public Color GetPixel(int x, int y) { return Color.clear; }
		public void ReadPixels(Rect source, int destX, int destY) { }
	}

	public class TextAsset : Object
	{
		[NonSerialized] internal byte[] m_Bytes = new byte[0];

		public byte[] bytes { get { return m_Bytes; } }

		public string text
		{
			get
			{
				using (StreamReader r = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true))
					return r.ReadToEnd();
			}
		}

		public override string ToString() { return text; }
	}
}
