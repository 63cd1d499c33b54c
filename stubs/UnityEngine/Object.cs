// Stand-in for Unity 4's engine API (UnityEngine.Object), written for this project; not the vendor's code.
using System;

namespace UnityEngine
{
	// Base of every engine object. A destroyed object compares equal to null, as in Unity.
	public class Object
	{
		[NonSerialized] string m_Name;
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] internal bool m_Dying;
		[NonSerialized] readonly int m_InstanceID;
		[NonSerialized] static int s_NextID;

		public Object()
		{
			m_InstanceID = ++s_NextID;
		}

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		static bool IsNull(Object o) { return (object)o == null || o.m_Destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (other != null && o == null) return false;
			return this == o;
		}

		public override int GetHashCode() { return m_InstanceID; }

		public override string ToString() { return IsNull(this) ? "null" : (name + " (" + GetType().FullName + ")"); }

		// Destroyed at the end of the current frame (or after t seconds of game time).
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
