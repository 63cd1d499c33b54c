// Stand-in for Unity 4's engine API (AndroidJavaObject, AndroidJavaClass), written for this project; not the vendor's code.
// There is no Java VM here: each Call is recorded in AndroidJavaObject.Calls and printed, and does nothing else.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public sealed class CallRecord
		{
			public string className;
			public string methodName;
			public object[] args;
		}

		public static readonly List<CallRecord> Calls = new List<CallRecord>();

		readonly string m_ClassName;

		public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

		public string className { get { return m_ClassName; } }

		public void Call(string methodName, params object[] args)
		{
			CallRecord r = new CallRecord();
			r.className = m_ClassName;
			r.methodName = methodName;
			r.args = args ?? new object[0];
			lock (Calls) Calls.Add(r);
			Engine.Print("[Android] ", methodName + "(" + string.Join(", ", r.args) + ")");
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(ReturnType);
		}

		public void CallStatic(string methodName, params object[] args) { Call(methodName, args); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(ReturnType);
		}

		// "currentActivity" (or any object-typed field) comes back as an object of the field's name.
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject(m_ClassName + "." + fieldName);
			return default(FieldType);
		}

		public FieldType Get<FieldType>(string fieldName) { return GetStatic<FieldType>(fieldName); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
