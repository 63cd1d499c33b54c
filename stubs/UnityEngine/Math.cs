// Stand-in for Unity 4's engine API (value types: Vector2/3/4, Quaternion, Color, Rect, Mathf), written for this project; not the vendor's code.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 one { get { return new Vector2(1f, 1f); } }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; this.z = 0f; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Vector4 zero { get { return new Vector4(0f, 0f, 0f, 0f); } }

		public override bool Equals(object o)
		{
			if (!(o is Vector4)) return false;
			Vector4 v = (Vector4)o;
			return x == v.x && y == v.y && z == v.z && w == v.w;
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; this.a = 1f; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	// Nothing keeps a rectangle (see UITexture.uvRect).
	public struct Rect
	{
		/// <summary>
		/// All four arguments are dropped in this stub, while Unity keeps them as the rectangle's
		/// x, y, width and height.
		/// </summary>
		public Rect(float left, float top, float width, float height) { }
	}

	public static class Mathf
	{
		public static int Abs(int v) { return Math.Abs(v); }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Clamp(float value, float min, float max) { return value < min ? min : (value > max ? max : value); }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
		public static float Round(float f) { return (float)Math.Round(f); }
	}
}
