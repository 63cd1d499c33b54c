// Stand-in for Unity 4's engine API (AndroidJavaObject, AndroidJavaClass), written for this project; not the vendor's code.
// There is no Java VM here: each Call is recorded in AndroidJavaObject.Calls and printed; where the run has set an
// answer for that Java method (AndroidJavaObject.Answers), the answer does what the device would, usually calling
// back through UnitySendMessage, whose messages reach their GameObject at the next frame as on the device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public sealed class CallRecord
		{
			public string methodName;
			public object[] args;
		}

		public static readonly List<CallRecord> Calls = new List<CallRecord>();

		/// <summary>
		/// The device's answers, set by the run: by Java method name, what the device does when the code calls
		/// that method, given the call's arguments (e.g. for "GetContactDatas", one UnitySendMessage per contact
		/// to the callback named in args[0]). A method with no answer is only recorded.
		/// </summary>
		public static readonly Dictionary<string, Action<object[]>> Answers = new Dictionary<string, Action<object[]>>();

		static readonly List<string[]> s_Messages = new List<string[]>();

		/// <summary>
		/// The device's UnityPlayer.UnitySendMessage: at the next frame the GameObject of that name gets
		/// SendMessage(methodName, message).
		/// </summary>
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			lock (s_Messages) s_Messages.Add(new string[] { gameObjectName, methodName, message });
		}

		// Called by Engine.Frame on the main thread.
		internal static void DeliverMessages()
		{
			string[][] due;
			lock (s_Messages)
			{
				due = s_Messages.ToArray();
				s_Messages.Clear();
			}
			foreach (string[] m in due)
			{
				GameObject go = GameObject.Find(m[0]);
				if (go != null) go.SendMessage(m[1], m[2]);
			}
		}

		// Called by Engine.Reset: a new run's device has no answers and no messages on the way.
		internal static void ResetDevice()
		{
			Answers.Clear();
			lock (s_Messages) s_Messages.Clear();
		}

		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args)
		{
			CallRecord r = new CallRecord();
			r.methodName = methodName;
			r.args = args ?? new object[0];
			lock (Calls) Calls.Add(r);
			Engine.Print("[Android] ", methodName + "(" + string.Join(", ", r.args) + ")");
			Action<object[]> answer;
			if (Answers.TryGetValue(methodName, out answer))
				answer(r.args);
		}

		// "currentActivity" (or any object-typed field) comes back as an object of the field's name.
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject(fieldName);
			return default(FieldType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
