// Stand-in for Unity 4's engine API (MonoBehaviour, coroutines and yield instructions), written for this project; not the vendor's code.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken;
		[NonSerialized] internal bool m_Started;
		[NonSerialized] internal bool m_Live;     // OnEnable has run and OnDisable not since

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return Engine.StartCoroutine(this, methodName); }

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
	}

	// A running coroutine: a stack of iterators (nested IEnumerators run inside it).
	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal string m_MethodName;
		internal readonly System.Collections.Generic.Stack<IEnumerator> m_Stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object m_Wait;
		internal float m_WaitUntil;
		internal int m_StepFrame;
		internal bool m_Done;

		internal Coroutine() { }
	}

	public sealed class WaitForSeconds
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	// Result of Application.LoadLevelAsync: done once the level has been loaded.
	public class AsyncOperation
	{
		internal bool m_Done;
		public bool isDone { get { return m_Done; } }
	}
}
