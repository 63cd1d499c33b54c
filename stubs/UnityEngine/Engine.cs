// Stand-in for Unity 4's engine API: the host side (what the Unity player does), written for this project; not the vendor's code.
// The console host example and the tests drive the game through this class: scenes, frames, input, settings.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
	public static class Engine
	{
		// ---------------------------------------------------------------- settings

		public static RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
		public static int ScreenWidth = 960;
		public static int ScreenHeight = 640;
		public static NetworkReachability InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string PlayerPrefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");

		// When true, Run waits so that game time does not run ahead of real time.
		public static bool Paced = true;

		// No run or test connects anywhere but here. WebPort/SocketPort replace the ports the code names when > 0.
		public static string ServerHost = "127.0.0.1";
		public static int WebPort;
		public static int SocketPort;

		// The URL with its host replaced by ServerHost and, when WebPort > 0, its port by WebPort
		// (the stand-in web server speaks plain HTTP, so https becomes http then). Path and query are kept.
		public static string MapUrl(string url)
		{
			Uri u;
			if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out u)) return url;
			if (u.Scheme != Uri.UriSchemeHttp && u.Scheme != Uri.UriSchemeHttps) return url;
			string scheme = u.Scheme;
			int port = u.Port;
			if (WebPort > 0) { port = WebPort; scheme = Uri.UriSchemeHttp; }
			return scheme + "://" + ServerHost + ":" + port + u.PathAndQuery;
		}

		// ---------------------------------------------------------------- records

		public static bool QuitRequested;
		public static readonly List<string> OpenedUrls = new List<string>();

		// Exceptions thrown by game code called from the engine (logged and swallowed, as Unity does).
		public static readonly List<Exception> Exceptions = new List<Exception>();

		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			lock (Exceptions) Exceptions.Add(e);
			Print("[Exception] ", e);
		}

		static readonly object s_PrintLock = new object();

		internal static void Print(string prefix, object message)
		{
			lock (s_PrintLock) Console.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}

		// ---------------------------------------------------------------- objects

		static readonly List<GameObject> s_Objects = new List<GameObject>();

		internal static void Register(GameObject go)
		{
			s_Objects.Add(go);
			Touch(go);
		}

		static bool IsAsset(GameObject go) { return go.transform.root.gameObject.m_IsAsset; }

		// Every live scene object (roots and children, active or not), in creation order.
		public static GameObject[] AllGameObjects
		{
			get
			{
				List<GameObject> list = new List<GameObject>(s_Objects.Count);
				foreach (GameObject go in s_Objects)
					if (!go.m_Destroyed && !IsAsset(go)) list.Add(go);
				return list.ToArray();
			}
		}

		// A prefab: an object outside the scene (never active, not found, not updated, kept across levels)
		// for Instantiate to copy. Children parented under it are part of it.
		public static GameObject CreatePrefab(string name) { return new GameObject(name, true); }

		internal static Object Placeholder(Type type, string path)
		{
			string name = path == null ? "" : path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(name, true);
				return go.AddComponent(type);
			}
			Object o;
			if (type == typeof(Material)) o = new Material(Shader.Find("Diffuse"));
			else if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) o = (Object)Activator.CreateInstance(type, true);
			else o = (Object)RuntimeHelpers.GetUninitializedObject(type);
			o.name = name;
			return o;
		}

		// ---------------------------------------------------------------- lifecycle

		static int s_Defer;
		static readonly List<GameObject> s_Touched = new List<GameObject>();
		static readonly HashSet<GameObject> s_TouchedSet = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);

		static void Touch(GameObject go)
		{
			if (s_Defer > 0 && s_TouchedSet.Add(go)) s_Touched.Add(go);
		}

		// While deferred, Awake/OnEnable wait until the outermost EndDefer (so a scene builder can wire fields first).
		static void BeginDefer() { s_Defer++; }

		static void EndDefer()
		{
			if (--s_Defer > 0) return;
			GameObject[] touched = s_Touched.ToArray();
			s_Touched.Clear();
			s_TouchedSet.Clear();
			foreach (GameObject go in touched) RefreshTree(go);
		}

		// Runs build with Awake/OnEnable of everything it creates held back until it returns.
		public static void Build(Action build)
		{
			BeginDefer();
			try { build(); }
			finally { EndDefer(); }
		}

		internal static void ComponentAdded(Component c)
		{
			if (s_Defer > 0) { Touch(c.m_GameObject); return; }
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) Refresh(mb);
		}

		internal static void BehaviourEnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.m_GameObject == null) return;
			if (s_Defer > 0) { Touch(mb.m_GameObject); return; }
			Refresh(mb);
		}

		internal static void RefreshHierarchy(GameObject go)
		{
			if (go == null) return;
			if (s_Defer > 0) { Touch(go); return; }
			RefreshTree(go);
		}

		static void RefreshTree(GameObject go)
		{
			if (go.m_Destroyed) return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				if (!active) StopCoroutines(mb, null);
				Refresh(mb);
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray()) RefreshTree(child.m_GameObject);
		}

		// Awake once the object is active; OnEnable/OnDisable on each change of "enabled and active".
		static void Refresh(MonoBehaviour mb)
		{
			GameObject go = mb.m_GameObject;
			if (mb.m_Destroyed || mb.m_Dying || go == null) return;
			if (!mb.m_Awoken && go.activeInHierarchy)
			{
				mb.m_Awoken = true;
				CallLifecycle(mb, "Awake");
			}
			bool want = mb.m_Awoken && !mb.m_Destroyed && !mb.m_Dying && mb.enabled && go.activeInHierarchy;
			if (want && !mb.m_Live)
			{
				mb.m_Live = true;
				CallLifecycle(mb, "OnEnable");
			}
			else if (!want && mb.m_Live)
			{
				mb.m_Live = false;
				CallLifecycle(mb, "OnDisable");
			}
		}

		static void CallLifecycle(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m == null || m.GetParameters().Length != 0) return;
			object r;
			try { r = m.Invoke(mb, null); }
			catch (Exception e) { Report(e); return; }
			// A lifecycle method that returns an IEnumerator is run as a coroutine here, whatever
			// its name; Unity does this for Start but not for Awake.
			IEnumerator routine = r as IEnumerator;
			if (routine != null) StartCoroutine(mb, routine, null);
		}

		// ---------------------------------------------------------------- messages (by method name, private too)

		static readonly ConcurrentDictionary<(Type, string), MethodInfo[]> s_Methods = new ConcurrentDictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] FindMethods(Type type, string name)
		{
			return s_Methods.GetOrAdd((type, name), key =>
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = key.Item1; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == key.Item2 && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
				return list.ToArray();
			});
		}

		// The method to call for a message: with one parameter when a value is passed and one fits, else without.
		static MethodInfo FindMethod(Type type, string name, int argCount, object value = null)
		{
			MethodInfo none = null, one = null;
			foreach (MethodInfo m in FindMethods(type, name))
			{
				ParameterInfo[] p = m.GetParameters();
				if (p.Length == 0) { if (none == null) none = m; }
				else if (one == null && (value == null ? !p[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(p[0].ParameterType) != null || argCount == 0 : p[0].ParameterType.IsInstanceOfType(value))) one = m;
			}
			if (argCount > 0 && value != null) return one ?? none;
			return none ?? one;
		}

		static object[] ArgsFor(MethodInfo m, object value)
		{
			ParameterInfo[] p = m.GetParameters();
			if (p.Length == 0) return null;
			if (value == null && p[0].ParameterType.IsValueType) return new object[] { Activator.CreateInstance(p[0].ParameterType) };
			return new object[] { value };
		}

		// Calls methodName on every MonoBehaviour of the object (enabled or not); returns whether one had it.
		internal static bool SendMessageTo(GameObject go, string methodName, object value)
		{
			if (go == null || !go.activeInHierarchy) return false;
			bool received = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				MethodInfo m = FindMethod(mb.GetType(), methodName, 1, value);
				if (m == null) continue;
				received = true;
				object r;
				try { r = m.Invoke(mb, ArgsFor(m, value)); }
				catch (Exception e) { Report(e); continue; }
				IEnumerator routine = r as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine, methodName);
			}
			return received;
		}

		// Calls one method by name on one behaviour (Invoke).
		static void InvokeMethod(MonoBehaviour mb, string methodName)
		{
			MethodInfo m = FindMethod(mb.GetType(), methodName, 0);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			try { m.Invoke(mb, ArgsFor(m, null)); }
			catch (Exception e) { Report(e); }
		}

		// ---------------------------------------------------------------- coroutines

		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (mb.m_Destroyed || mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_Owner = mb;
			co.m_MethodName = methodName;
			co.m_Stack.Push(routine);
			s_Coroutines.Add(co);
			Step(co);
			return co;
		}

		// Started by name: the named method's IEnumerator, which StopCoroutine(methodName) stops.
		internal static Coroutine StartCoroutine(MonoBehaviour mb, string methodName)
		{
			MethodInfo m = FindMethod(mb.GetType(), methodName, 0);
			// A name with no matching method gives null silently here, where Unity logs that the
			// coroutine couldn't be started; an exception thrown by the method is not caught here.
			return StartCoroutine(mb, m == null ? null : m.Invoke(mb, null) as IEnumerator, methodName);
		}

		// Runs the coroutine up to its next yield (nested IEnumerators run inside it).
		static void Step(Coroutine co)
		{
			co.m_StepFrame = s_FrameCount;
			while (!co.m_Done)
			{
				IEnumerator top = co.m_Stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); co.m_Done = true; break; }
				if (co.m_Done) break;
				if (!more)
				{
					co.m_Stack.Pop();
					if (co.m_Stack.Count == 0) co.m_Done = true;
					continue;
				}
				object cur = top.Current;
				IEnumerator nested = cur as IEnumerator;
				if (nested != null) { co.m_Stack.Push(nested); continue; }
				co.m_Wait = cur;
				WaitForSeconds w = cur as WaitForSeconds;
				if (w != null) co.m_WaitUntil = s_Time + w.m_Seconds;
				break;
			}
		}

		static bool Ready(Coroutine co)
		{
			object w = co.m_Wait;
			if (w is Coroutine) return ((Coroutine)w).m_Done;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (co.m_StepFrame >= s_FrameCount) return false;
			if (w is WaitForSeconds) return s_Time >= co.m_WaitUntil;
			// Any other yield value, WaitForEndOfFrame included, resumes at the next frame's
			// coroutine pass; Unity resumes WaitForEndOfFrame at the end of the same frame.
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in s_Coroutines.ToArray())
			{
				if (co.m_Done) continue;
				if (co.m_Owner.m_Destroyed) { co.m_Done = true; continue; }
				if (Ready(co)) Step(co);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// Stops the behaviour's coroutines: all, or those started by that method name.
		internal static void StopCoroutines(MonoBehaviour mb, string methodName)
		{
			foreach (Coroutine co in s_Coroutines)
			{
				if (co.m_Owner != (object)mb) continue;
				if (methodName != null && co.m_MethodName != methodName) continue;
				co.m_Done = true;
			}
		}

		// ---------------------------------------------------------------- Invoke

		sealed class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			public bool cancelled;
		}

		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

		internal static void AddInvoke(MonoBehaviour mb, string methodName, float time)
		{
			InvokeEntry e = new InvokeEntry();
			e.owner = mb;
			e.method = methodName;
			e.due = s_Time + time;
			s_Invokes.Add(e);
		}

		internal static void CancelInvoke(MonoBehaviour mb, string methodName)
		{
			foreach (InvokeEntry e in s_Invokes)
				if (e.owner == (object)mb && (methodName == null || e.method == methodName)) e.cancelled = true;
			s_Invokes.RemoveAll(e => e.cancelled);
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (e.cancelled) continue;
				if (e.owner.m_Destroyed) { e.cancelled = true; continue; }
				if (s_Time < e.due) continue;
				e.cancelled = true;
				InvokeMethod(e.owner, e.method);
			}
			s_Invokes.RemoveAll(e => e.cancelled);
		}

		// ---------------------------------------------------------------- Destroy

		sealed class DestroyEntry
		{
			public Object obj;
			public float due;
		}

		static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();

		internal static void QueueDestroy(Object obj, float t)
		{
			DestroyEntry e = new DestroyEntry();
			e.obj = obj;
			e.due = s_Time + t;
			s_Destroys.Add(e);
		}

		static void RunDestroys()
		{
			foreach (DestroyEntry e in s_Destroys.ToArray())
			{
				if (s_Time < e.due) continue;
				s_Destroys.Remove(e);
				DestroyNow(e.obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null || obj.m_Dying) return;
			GameObject go = obj as GameObject;
			if (go != null) { DestroyGameObject(go); return; }
			if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			Component c = obj as Component;
			if (c != null) { DestroyComponent(c); return; }
			obj.m_Destroyed = true;
		}

		static void Collect(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform child in go.m_Transform.m_Children) Collect(child.m_GameObject, list);
		}

		// OnDisable for the live behaviours, OnDestroy for the awoken ones, then the objects are gone.
		static void DestroyGameObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(go, all);
			foreach (GameObject g in all) g.m_Dying = true;
			foreach (GameObject g in all)
				foreach (Component c in g.m_Components.ToArray())
				{
					c.m_Dying = true;
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.m_Live) { mb.m_Live = false; CallLifecycle(mb, "OnDisable"); }
				}
			foreach (GameObject g in all)
				foreach (Component c in g.m_Components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.m_Awoken) CallLifecycle(mb, "OnDestroy");
				}
			foreach (GameObject g in all)
			{
				foreach (Component c in g.m_Components)
				{
					c.m_Destroyed = true;
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null) { StopCoroutines(mb, null); CancelInvoke(mb, null); }
				}
				g.m_Destroyed = true;
			}
			Transform parent = go.m_Transform.m_Parent;
			if (parent != null) parent.m_Children.Remove(go.m_Transform);
			s_Objects.RemoveAll(g => g.m_Destroyed);
		}

		static void DestroyComponent(Component c)
		{
			c.m_Dying = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_Live) { mb.m_Live = false; CallLifecycle(mb, "OnDisable"); }
				if (mb.m_Awoken) CallLifecycle(mb, "OnDestroy");
				StopCoroutines(mb, null);
				CancelInvoke(mb, null);
			}
			c.m_Destroyed = true;
			if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
		}

		// ---------------------------------------------------------------- Instantiate

		sealed class SkipValue { }
		static readonly SkipValue Skip = new SkipValue();

		internal static Object Clone(Object original)
		{
			if (original == null) throw new ArgumentException("The thing you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject src = go ?? comp.m_GameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root;
			BeginDefer();
			try
			{
				root = CopyTree(src, null, map);
				root.name = src.name + "(Clone)";
				foreach (KeyValuePair<Object, Object> kv in map)
					if (kv.Key is Component) CopyFields(kv.Key, kv.Value, map);
			}
			finally { EndDefer(); }
			return go != null ? (Object)root : map[comp];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = dst;
			map[src.m_Transform] = dst.m_Transform;
			if (parent != null)
			{
				dst.m_Transform.m_Parent = parent;
				parent.m_Children.Add(dst.m_Transform);
			}
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = dst;
				dst.m_Components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.m_Transform.m_Children.ToArray()) CopyTree(child.m_GameObject, dst.m_Transform, map);
			return dst;
		}

		// Member-wise: engine state, and the script fields Unity serializes (public or [SerializeField]);
		// references into the copied hierarchy point at the copies.
		static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
		{
			Assembly engine = typeof(Object).Assembly;
			for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				bool isEngine = t.Assembly == engine;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral || f.IsInitOnly) continue;
					if (!isEngine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					object v = CopyValue(f.GetValue(src), map, isEngine, 0);
					if (v != Skip) f.SetValue(dst, v);
				}
			}
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, bool isEngine, int depth)
		{
			if (v == null) return null;
			Object o = v as Object;
			if (o != null)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (v is Delegate || depth > 8) return isEngine ? v : Skip;
			Array arr = v as Array;
			if (arr != null && arr.Rank == 1)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++)
				{
					object e = CopyValue(arr.GetValue(i), map, isEngine, depth + 1);
					copy.SetValue(e == Skip ? null : e, i);
				}
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v)
				{
					object c = CopyValue(e, map, isEngine, depth + 1);
					list.Add(c == Skip ? null : c);
				}
				return list;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && !(v is IEnumerable))
			{
				object copy = RuntimeHelpers.GetUninitializedObject(t);
				ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (ctor != null) copy = ctor.Invoke(null);
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
					foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral || f.IsInitOnly) continue;
						if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
						object fv = CopyValue(f.GetValue(v), map, isEngine, depth + 1);
						if (fv != Skip) f.SetValue(copy, fv);
					}
				return copy;
			}
			return isEngine ? v : Skip;
		}

		// ---------------------------------------------------------------- scenes

		static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
		internal static string s_LoadedLevelName = "";
		internal static string s_PendingLevel;
		static AsyncOperation s_PendingOp;

		// The builder creates the scene's GameObjects; their Awake/OnEnable run once it returns.
		public static void RegisterScene(string name, Action build)
		{
			s_Scenes[name] = build;
		}

		// Loads the scene now (Start and Update follow with the first Frame). The Android player runs
		// from the device's root directory, so there a relative file path resolves from "/".
		public static void LoadFirstScene(string name)
		{
			if (Platform == RuntimePlatform.Android) Directory.SetCurrentDirectory("/");
			LoadLevelNow(name, null);
		}

		internal static void RequestLevel(string name, AsyncOperation op)
		{
			if (s_PendingOp != null && s_PendingOp != op) s_PendingOp.m_Done = true;
			s_PendingLevel = name;
			s_PendingOp = op;
		}

		static void LoadLevelNow(string name, AsyncOperation op)
		{
			Action build;
			if (name == null || !s_Scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				if (op != null) op.m_Done = true;
				return;
			}
			foreach (GameObject root in s_Objects.ToArray())
			{
				if (root.m_Destroyed || root.m_Transform.m_Parent != null || root.m_IsAsset || root.m_DontDestroyOnLoad) continue;
				DestroyNow(root);
			}
			s_LoadedLevelName = name;
			BeginDefer();
			try { build(); }
			catch (Exception e) { Report(e); }
			finally { EndDefer(); }
			if (op != null) op.m_Done = true;
		}

		// ---------------------------------------------------------------- time and input

		internal static float s_Time;
		internal static float s_DeltaTime;
		internal static int s_FrameCount;

		internal static HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> s_KeysUp = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_PendingKeys = new HashSet<KeyCode>();

		// Down during the next frame, up during the one after.
		public static void PressKey(KeyCode key) { s_PendingKeys.Add(key); }

		// Mouse button 0 pressed during the next frame, released in the one after (the mouse stays at the screen's origin).
		public static void Click() { s_PendingKeys.Add(KeyCode.Mouse0); }

		static void AdvanceInput()
		{
			s_KeysUp = s_KeysDown;
			s_KeysDown = new HashSet<KeyCode>(s_PendingKeys);
			s_PendingKeys.Clear();
		}

		// ---------------------------------------------------------------- frames

		public const float FrameTime = 1f / 30f;

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.m_Destroyed) continue;
				foreach (Component c in go.m_Components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb.m_Live) list.Add(mb);
				}
			}
			return list;
		}

		// One frame: pending level load, Start of new behaviours, the device's messages (UnitySendMessage), Update, Invokes, coroutines, end-of-frame destroys.
		public static void Frame(float deltaTime = FrameTime)
		{
			if (s_PendingLevel != null)
			{
				string level = s_PendingLevel;
				AsyncOperation op = s_PendingOp;
				s_PendingLevel = null;
				s_PendingOp = null;
				LoadLevelNow(level, op);
			}
			s_FrameCount++;
			// Each frame adds a fixed step scaled by Time.timeScale; Unity's player measures the
			// real time since the previous frame instead.
			s_DeltaTime = deltaTime * Time.timeScale;
			s_Time += s_DeltaTime;
			AdvanceInput();

			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (mb.m_Started || !mb.m_Live) continue;
				mb.m_Started = true;
				CallLifecycle(mb, "Start");
			}
			AndroidJavaObject.DeliverMessages();
			// Only Start and Update are called; unlike Unity's player, no FixedUpdate, LateUpdate
			// or OnGUI is ever called.
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (mb.m_Started && mb.m_Live) CallLifecycle(mb, "Update");
			RunInvokes();
			RunCoroutines();
			RunDestroys();
		}

		// Frames of 1/30 s until that much game time has passed (paced to real time when Paced).
		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-3);
			Stopwatch sw = Stopwatch.StartNew();
			for (int i = 0; i < frames; i++)
			{
				Frame(FrameTime);
				if (Paced) Pace(sw, (i + 1) * FrameTime);
			}
		}

		// Frames (paced to real time) until the condition holds; false when maxRealSeconds pass first.
		public static bool RunUntil(Func<bool> condition, float maxRealSeconds)
		{
			Stopwatch sw = Stopwatch.StartNew();
			int frames = 0;
			while (!condition())
			{
				if (sw.Elapsed.TotalSeconds >= maxRealSeconds) return false;
				Frame(FrameTime);
				frames++;
				Pace(sw, frames * FrameTime);
			}
			return true;
		}

		static void Pace(Stopwatch sw, float gameSeconds)
		{
			double wait = gameSeconds - sw.Elapsed.TotalSeconds;
			if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
		}

		// Destroys everything (DontDestroyOnLoad objects and prefabs too) and clears level, time, input,
		// coroutines, Invokes and the records. Registered scenes and settings stay.
		public static void Reset()
		{
			s_Defer = 0;
			s_Touched.Clear();
			s_TouchedSet.Clear();
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && go.m_Transform.m_Parent == null) DestroyNow(go);
			s_Objects.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Destroys.Clear();
			s_LoadedLevelName = "";
			s_PendingLevel = null;
			s_PendingOp = null;
			s_Time = s_DeltaTime = 0f;
			s_FrameCount = 0;
			Time.timeScale = 1f;
			s_KeysDown = new HashSet<KeyCode>();
			s_KeysUp = new HashSet<KeyCode>();
			s_PendingKeys.Clear();
			QuitRequested = false;
			OpenedUrls.Clear();
			lock (Exceptions) Exceptions.Clear();
			lock (AndroidJavaObject.Calls) AndroidJavaObject.Calls.Clear();
			AndroidJavaObject.ResetDevice();
			PlayerPrefs.Forget();
		}
	}
}
