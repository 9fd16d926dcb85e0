// Stand-in for the Unity player loop: keeps the scene's objects, calls the life cycle messages by name through
// reflection (Awake, OnEnable, Start, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, OnLevelWasLoaded), runs
// coroutines, destroys at the end of the frame and loads scenes through the start's scene table (SceneBuilder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Set by the start.
		public static TextWriter Log = Console.Out;
		public static Action<string> SceneBuilder;
		public static string ResourcesPath;
		public static string DataPath = ".";
		public static int ScreenWidth = 1024, ScreenHeight = 768;
		public static SystemLanguage Language = SystemLanguage.English;
		public static float FrameTime = 1f / 30f;
		public static int ExceptionCount;
		public static string CurrentScene = "";
		public static List<string> SceneNames = new List<string>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int loading;
		private static readonly List<GameObject> loaded = new List<GameObject>();
		private static string pendingScene;
		private static string lastReport;
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Reset()
		{
			objects.Clear();
			pendingDestroy.Clear();
			coroutines.Clear();
			loaded.Clear();
			loading = 0;
			pendingScene = null;
			ExceptionCount = 0;
			lastReport = null;
			CurrentScene = "";
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Resources.Reset();
			PlayerPrefs.Reset();
			Random.Reset();
		}

		public static void WriteLine(string line) { Log.WriteLine(line); }

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (loading > 0) loaded.Add(go);
		}

		internal static IEnumerable<GameObject> LiveObjects()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy) yield return go;
		}

		// ---- messages ----

		private static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && (args < 0 || m.GetParameters().Length == args)) { found = m; break; }
				if (found != null) break;
			}
			methods[key] = found;
			return found;
		}

		internal static bool Has(object target, string name) { return Method(target.GetType(), name, -1) != null; }

		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), name, args.Length);
			if (m == null && name == "OnLevelWasLoaded") m = Method(target.GetType(), name, args.Length == 0 ? 1 : 0);
			if (m == null) return null;
			if (m.GetParameters().Length != args.Length) args = m.GetParameters().Length == 0 ? new object[0] : new object[] { 0 };
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e);
				return null;
			}
		}

		// Printed like Unity's console with Collapse on: the same exception again in a row is only counted.
		public static void Report(Exception e)
		{
			ExceptionCount++;
			string text = "Exception: " + e.GetType().Name + ": " + e.Message;
			foreach (string line in (e.StackTrace ?? "").Split('\n'))
				if (line.Contains(" at ") && !line.Contains("System.Reflection") && !line.Contains("UnityEngine.Engine") && !line.Contains("InvokeStub_"))
					text += "\n  " + line.Trim();
			if (text == lastReport) return;
			lastReport = text;
			WriteLine(text);
		}

		internal static void SendMessage(GameObject go, string methodName, object value)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				MethodInfo m = Method(c.GetType(), methodName, 1) ?? Method(c.GetType(), methodName, 0);
				if (m == null) continue;
				received = true;
				Call(c, methodName, m.GetParameters().Length == 1 ? new[] { value } : new object[0]);
			}
			if (!received) WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		// ---- creation, activation, destruction ----

		internal static void Awaken(Component c)
		{
			var b = c as Behaviour;
			if (b == null || b.awoken || c.destroyed) return;
			b.awoken = true;
			Call(c, "Awake");
			if (!c.destroyed && b.enabled && c.go.activeInHierarchy) Call(c, "OnEnable");
		}

		internal static void Activate(GameObject go)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (go.destroyed) return;
				var b = c as Behaviour;
				if (b == null || c.destroyed) continue;
				if (!b.awoken) Awaken(c);
				else if (b.enabled) Call(c, "OnEnable");
			}
			foreach (Transform child in go.transform.children.ToArray()) Activate(child.gameObject);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && b.awoken && b.enabled && !c.destroyed) Call(c, "OnDisable");
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject._activeSelf) Deactivate(child.gameObject);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray())
				{
					if (active && c is Behaviour b && b.awoken && b.enabled) Call(c, "OnDisable");
					if (c is Behaviour b2 && b2.awoken) Call(c, "OnDestroy");
				}
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.SetParent(null);
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { DestroyNow(c.go); return; }
				if (c is Behaviour b && b.awoken)
				{
					if (b.enabled && c.go.activeInHierarchy) Call(c, "OnDisable");
					Call(c, "OnDestroy");
				}
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				if (obj is ScriptableObject)
				{
					Call(obj, "OnDisable");
					Call(obj, "OnDestroy");
				}
				obj.destroyed = true;
			}
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// Only GameObjects and components can be cloned in this stub; Unity also instantiates
			// other objects such as materials and ScriptableObjects.
			if (source == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name);
			var map = new Dictionary<object, object>();
			GameObject clone = CloneObject(source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.eulerAngles = rotation.Value.eulerAngles;
			if (loading == 0) Activate(clone);
			return original is Component ? (Object)map[original] : clone;
		}

		private static GameObject CloneObject(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name);
			go.layer = source.layer;
			go._activeSelf = source._activeSelf;
			go.transform.SetParent(parent);
			go.transform.CloneFrom(source.transform);
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType());
				copy.go = go;
				if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CloneObject(child.gameObject, go.transform, map);
			return go;
		}

		// Unity's serialization: public fields (not NonSerialized) of serializable types; engine components copy themselves.
		private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			if (from.GetType().Assembly == typeof(Engine).Assembly) { to.CloneFrom(from); return; }
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				// Only public fields are copied here; Unity also copies private fields marked
				// SerializeField.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !Serializable(f.FieldType)) continue;
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out object inside)) value = inside;
					else if (value is Array a) value = a.Clone();
					f.SetValue(to, value);
				}
			}
		}

		private static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			// Lists are not copied in this stub, unlike Unity, which serializes a List<T> of a
			// serializable type.
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return false;
			// Value types are copied only from the UnityEngine namespace; Unity also copies the
			// game's own classes and structs marked Serializable.
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| (t.IsValueType && t.Namespace == "UnityEngine");
		}

		// ---- scenes ----

		internal static void LoadLevel(string name) { pendingScene = name; }

		public static void BeginLoad() { loading++; }

		public static void EndLoad()
		{
			if (--loading > 0) return;
			GameObject[] roots = loaded.ToArray();
			loaded.Clear();
			foreach (GameObject go in roots)
				if (go.transform.parent == null) Activate(go);
		}

		public static void BuildScene(string name)
		{
			CurrentScene = name;
			BeginLoad();
			try { SceneBuilder(name); }
			finally { EndLoad(); }
		}

		private static void SwitchScene(string name)
		{
			WriteLine("[scene] " + name);
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.persistent) DestroyNow(go);
			BuildScene(name);
			int index = SceneNames.IndexOf(name);
			foreach (GameObject go in LiveObjects())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && b.enabled && !c.destroyed) Call(c, "OnLevelWasLoaded", index);
		}

		// ---- the frame ----

		public static void Frame()
		{
			Time.Advance(FrameTime);
			Input.BeginFrame();
			RunStarts();
			GUI.Pass(true);
			// A behaviour enabled during a pass is first called in the next frame.
			foreach (MonoBehaviour b in Running().Where(b => b.enabled && b.started).ToList()) if (b.enabled && !b.destroyed) Call(b, "Update");
			StepCoroutines();
			foreach (MonoBehaviour b in Running().Where(b => b.enabled && b.started).ToList()) if (b.enabled && !b.destroyed) Call(b, "LateUpdate");
			GUI.Pass(false);
			EndOfFrame();
		}

		private static List<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in LiveObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && b.awoken) list.Add(b);
			return list;
		}

		internal static List<MonoBehaviour> Drawing()
		{
			var list = new List<MonoBehaviour>();
			foreach (MonoBehaviour b in Running())
				if (b.enabled && b.started && Has(b, "OnGUI")) list.Add(b);
			return list;
		}

		private static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				// The scene's objects start before the ones kept with DontDestroyOnLoad (the Managers object).
				foreach (MonoBehaviour b in Running().OrderBy(b => b.go.transform.Root().gameObject.persistent))
				{
					if (b.started || !b.enabled || b.destroyed) continue;
					b.started = true;
					any = true;
					object r = Call(b, "Start");
					if (r is IEnumerator e) StartCoroutine(b, e);
				}
				if (!any) break;
			}
		}

		private static void EndOfFrame()
		{
			float now = Time.time;
			foreach (KeyValuePair<Object, float> pair in pendingDestroy.ToArray())
				if (pair.Value <= now)
				{
					pendingDestroy.Remove(pair);
					DestroyNow(pair.Key);
				}
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				SwitchScene(name);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		private static void Step(Coroutine co)
		{
			co.steppedFrame = Time.frameCount;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { co.done = true; return; }
			object w = co.routine.Current;
			if (w is IEnumerator nested) w = StartCoroutine(co.owner, nested);
			co.waitingFor = w;
			if (w is WaitForSeconds s) co.resumeAt = Time.time + s.seconds;
		}

		private static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (co.steppedFrame == Time.frameCount) continue;
				// Any yielded value other than WaitForSeconds or a coroutine waits one frame here;
				// Unity resumes WaitForEndOfFrame later in the same frame.
				if (co.waitingFor is WaitForSeconds && Time.time < co.resumeAt) continue;
				if (co.waitingFor is Coroutine inner && !inner.done) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}
	}
}
