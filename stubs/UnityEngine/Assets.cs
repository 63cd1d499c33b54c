// Stand-in for Unity 4's engine API (Material, Shader, Texture, TextAsset): names and state only, no rendering.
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
		public Texture mainTexture;

		public Material(Shader shader)
		{
			name = shader != null ? shader.name : "";
		}
	}

	// Nothing reads pixels or sizes here: a texture is its name.
	public class Texture : Object
	{
	}

	public class TextAsset : Object
	{
		[NonSerialized] internal byte[] m_Bytes = new byte[0];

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
