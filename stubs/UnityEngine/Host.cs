// Stand-in for what Unity's player does and has no script API for: the scene build list,
// running frames, feeding input, resetting between runs. The player and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { internal MonoBehaviour owner; internal string method; internal double due; internal float repeat; }
		class Routine { internal MonoBehaviour owner; internal IEnumerator body; internal double until; internal int frame; }
		class Doomed { internal Object target; internal double due; }

		public const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Doomed> doomed = new List<Doomed>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int loading, loadedLevel = -1;
		static int pendingLevel = -1, asyncFrames;
		static AsyncOperation pendingOperation;
		internal static Vector2? tap;

		public static bool Quitted { get; internal set; }

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// Marks a GameObject tree as an asset (a prefab): it gets no messages and is found by nothing.
		public static void Prefab(GameObject gameObject) { gameObject.asset = true; }

		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		// The device's prefs: read from this file now, written to it by PlayerPrefs.Save.
		public static void KeepPrefsIn(string path)
		{
			PlayerPrefs.file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] pref = line.Split('\t', 3);
				PlayerPrefs.values[pref[0]] = Convert.ChangeType(pref[2], Type.GetType("System." + pref[1]), CultureInfo.InvariantCulture);
			}
		}

		public static void Reset()
		{
			objects.Clear(); scenes.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear();
			loading = 0; loadedLevel = pendingLevel = -1; pendingOperation = null;
			Time.now = Time.realtime = 0; Time.frame = 0; Time.timeScale = 1;
			Input.keysDown.Clear(); Input.axes.Clear(); Input.buttons.Clear(); Input.joysticks = new string[0];
			Input.pointerDown = false; tap = null;
			PlayerPrefs.values.Clear(); RenderSettings.skybox = null; GUI.skin = null; Screen.sleepTimeout = 0;
			Application.targetFrameRate = -1; Application.ClearLogHandlers();
			Random.generator = new System.Random(0); Quitted = false; Gyroscope = false;
		}

		// Input for the next frame.
		public static void Press(KeyCode key) { Input.keysDown.Add(key); }
		public static void Tap(float x, float y) { tap = new Vector2(x, y); Input.pointer = new Vector2(x, y); Input.pointerDown = true; Step(); Input.pointerDown = false; }
		public static void Touch(float x, float y) { Input.pointer = new Vector2(x, y); Input.pointerDown = true; }
		public static void Release() { Input.pointerDown = false; }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetButton(string name, bool down) { if (down) Input.buttons.Add(name); else Input.buttons.Remove(name); }
		public static bool Gyroscope;
		public static void PlugJoystick(string name) { Input.joysticks = new[] { name }; }
		// As Unity does, a joystick once plugged in stays listed, with an empty name.
		public static void UnplugJoysticks() { Input.joysticks = Input.joysticks.Select(n => "").ToArray(); }

		public static void ApplicationPause(bool paused)
		{
			foreach (Behaviour b in Enabled()) Call(b, "OnApplicationPause", paused);
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !Quitted; i--) Step();
		}

		public static void Step()
		{
			Time.frame++;
			Time.realtime += FrameTime;
			Time.now += FrameTime * Time.timeScale;
			foreach (Behaviour b in Enabled())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs once per frame here, while Unity runs it once per fixed step (0.02
			// s by default), so at 60 frames a second some frames get none.
			if (Time.timeScale > 0) Send("FixedUpdate");
			Send("Update");
			RunInvokes();
			RunRoutines();
			Send("LateUpdate");
			// OnGUI is sent once per frame in this stub, while Unity calls it at least twice a
			// frame, for layout and repaint, and again for input events.
			Send("OnGUI");
			Input.keysDown.Clear();
			tap = null;
			EndFrame();
		}

		static void Send(string message)
		{
			foreach (Behaviour b in Enabled())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, message);
		}

		static List<Behaviour> Enabled()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject g in objects.ToArray())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Behaviour b && b.enabledField) list.Add(b);
			return list;
		}

		internal static IEnumerable<Component> ActiveComponents()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name), out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = found;
		}

		internal static bool Has(Behaviour b, string name) { return Method(b.GetType(), name) != null; }

		// Calls a message by name, whatever its access. An exception is logged, as Unity does.
		internal static object Call(Behaviour b, string name, object arg = null)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		static void LogException(Exception e)
		{
			Application.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace, LogType.Exception);
		}

		internal static void Wake(Behaviour b)
		{
			if (b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		internal static void Activate(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
				if (c is Behaviour b && !c.destroyed && g.activeInHierarchy)
				{
					Wake(b);
					if (b.enabledField && g.activeInHierarchy) Call(b, "OnEnable");
				}
			foreach (Transform child in g.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Deactivate(GameObject g)
		{
			foreach (Component c in g.components.ToArray())
				if (c is Behaviour b && b.enabledField && b.awoken) Call(b, "OnDisable");
			foreach (Transform child in g.transform.children.ToArray())
				if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.now + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i) || Time.now < i.due - 1e-6) continue;
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				Call(i.owner, i.method);
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { routines.Remove(r); LogException(e); return; }
			if (!more) { routines.Remove(r); return; }
			// Only WaitForSeconds sets a delay, and anything else yielded waits one frame, while
			// Unity waits for a yielded AsyncOperation or coroutine to finish.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = Time.frame + 1;
			r.until = wait != null && wait.seconds > 0 ? Time.now + wait.seconds : 0;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				// Activity is checked only here, once a frame, so an object turned off and on
				// again before this point keeps its routines, while Unity stops them as soon as
				// the object is deactivated.
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (Time.frame >= r.frame && Time.now >= r.until - 1e-6) Advance(r);
			}
		}

		internal static void QueueDestroy(Object target, float t) { doomed.Add(new Doomed { target = target, due = Time.now + t }); }

		internal static void DestroyNow(Object target)
		{
			if (!target) return;
			GameObject g = target as GameObject;
			if (g == null)
			{
				Component c = (Component)target;
				if (c is Behaviour b && b.enabledField && b.awoken && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
				// No OnDestroy message is sent in this stub, for components or for whole trees,
				// while Unity sends it to destroyed behaviours that had been active.
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				Forget(c);
				return;
			}
			if (g.activeInHierarchy) Deactivate(g);
			g.transform.parent = null;
			Bury(g);
		}

		static void Bury(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (Component c in g.components) { c.destroyed = true; Forget(c); }
			foreach (Transform child in g.transform.children.ToArray()) Bury(child.gameObject);
		}

		static void Forget(Component c)
		{
			invokes.RemoveAll(i => i.owner == c);
			routines.RemoveAll(r => r.owner == c);
		}

		internal static void RequestLoad(int index, AsyncOperation op, string name = null)
		{
			if (index < 0 || index >= scenes.Count)
			{
				Debug.LogError("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			pendingLevel = index;
			pendingOperation = op;
			asyncFrames = op == null ? 0 : 1;
		}

		static void EndFrame()
		{
			foreach (Doomed d in doomed.ToArray())
				if (Time.now >= d.due - 1e-6) { doomed.Remove(d); DestroyNow(d.target); }
			if (pendingLevel < 0) return;
			// An async load sits at 0.9 for exactly one frame and finishes on the next, while in
			// Unity the frame count depends on loading time.
			if (asyncFrames-- > 0) { pendingOperation.progressField = 0.9f; return; }
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.keep && !g.destroyed) DestroyNow(g);
			if (pendingOperation != null) { pendingOperation.progressField = 1; pendingOperation.done = true; }
			loadedLevel = level;
			Debug.Log("[scene] " + scenes[level].Key + " loaded");
			int first = objects.Count;
			loading++;
			try { scenes[level].Value(); } finally { loading--; }
			foreach (GameObject g in objects.Skip(first).ToArray())
				if (g.transform.parent == null && g.activeInHierarchy) Activate(g);
		}

		// Copies a GameObject tree, pointing references inside the tree at the copies.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			loading++;
			try
			{
				copy = CopyTree(original, null, map);
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component from && !(from is Transform))
						CopyFields(from, (Component)pair.Value, map);
			}
			finally { loading--; }
			copy.name = original.name + "(Clone)";
			if (copy.activeInHierarchy) Activate(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeField = original.activeField;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component d = (Component)Activator.CreateInstance(c.GetType());
				d.owner = copy;
				copy.components.Add(d);
				if (c is Behaviour b) ((Behaviour)d).enabledField = b.enabledField;
				map[c] = d;
			}
			foreach (Transform child in original.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static IEnumerable<FieldInfo> OwnFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in OwnFields(from.GetType()))
			{
				object value = f.GetValue(from);
				if (value is Array array)
				{
					Array copied = (Array)array.Clone();
					for (int i = 0; i < copied.Length; i++) copied.SetValue(Mapped(copied.GetValue(i), map), i);
					value = copied;
				}
				// A field holding a [Serializable] class or a list gets the same instance in the
				// copy, so the two share it, while Unity's Instantiate gives the copy its own.
				f.SetValue(to, Mapped(value, map));
			}
		}

		static object Mapped(object value, Dictionary<Object, Object> map)
		{
			Object target;
			return value is Object o && map.TryGetValue(o, out target) ? target : value;
		}

		// As Unity's serializer: a null array becomes empty, a [Serializable] class gets an instance.
		internal static void FillSerialized(object target, int depth)
		{
			if (depth > 7) return;
			foreach (FieldInfo f in OwnFields(target.GetType()))
			{
				if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				// Only arrays and [Serializable] classes are filled, so a null string or List<T>
				// stays null here, while Unity's serializer gives an empty string or list.
				if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsClass && (t.Attributes & TypeAttributes.Serializable) != 0 && !typeof(Object).IsAssignableFrom(t) && t != typeof(string))
				{
					object value = Activator.CreateInstance(t);
					f.SetValue(target, value);
					FillSerialized(value, depth + 1);
				}
			}
		}
	}
}
