// Stand-in for the Unity engine's player loop and scene loading: a plain replacement, not the
// engine. It keeps the loaded scene's objects, runs the frames in the engine's order and records
// what the host needs to show (events, IMGUI draws, gizmos). Scenes and prefabs come from the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Each frame sends FixedUpdate once and steps physics once with that frame's deltaTime. Unity
	/// runs FixedUpdate and physics on their own fixed timestep, zero or more times a frame. OnGUI
	/// is also sent once a frame here, where Unity sends it once for each GUI event.
	/// </summary>
	public static class Engine
	{
		public const float FrameSeconds = 1f / 60f;

		// The build list: index, scene name, and what builds the scene's objects.
		public static readonly SortedDictionary<int, (string name, Action build)> BuildList = new SortedDictionary<int, (string, Action)>();
		public static readonly List<string> Events = new List<string>();
		public static readonly List<(string kind, string name, Rect screen)> Drawn = new List<(string, string, Rect)>();
		public static readonly List<(Color color, Vector3 center, float radius)> Spheres = new List<(Color, Vector3, float)>();
		public static int LoadedLevel { get; private set; }
		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> Objects => objects;
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values.OrderBy(p => p.Key);

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<KeyCode, int> keys = new Dictionary<KeyCode, int>();
		static Vector2 clickPoint;
		static int clickFrame = -1;
		static int pendingLoad = -1;

		public static void Print(string line)
		{
			Events.Add(line);
			Console.WriteLine(line);
		}

		// A fresh start: no scene, no prefabs, no stored settings, time at zero.
		public static void Reset()
		{
			Unload();
			prefabs.Clear();
			BuildList.Clear();
			Events.Clear();
			PlayerPrefs.values.Clear();
			CFInput.Clear();
			admob.Admob.Instance().Clear();
			keys.Clear();
			clickFrame = pendingLoad = -1;
			QuitRequested = false;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			Time.now = 0;
		}

		public static void Prefab(GameObject prefab)
		{
			Unregister(prefab);
			prefabs[prefab.name] = prefab;
		}

		public static void PressKey(KeyCode key)
		{
			keys[key] = Time.frameCount + 1;
		}

		public static void Click(Vector2 screenPoint)
		{
			clickPoint = screenPoint;
			clickFrame = Time.frameCount + 1;
		}

		public static void Load(int index)
		{
			if (!BuildList.TryGetValue(index, out var scene))
			{
				Print("no scene " + index + " in the build list");
				return;
			}
			Unload();
			LoadedLevel = index;
			scene.build();
			Print("scene " + index + " \"" + scene.name + "\" loaded");
		}

		public static void Load(string name)
		{
			int index = IndexOf(name);
			if (index >= 0)
			{
				Load(index);
			}
		}

		// The build index of the scene of that name; -1, printed, when the list has none.
		internal static int IndexOf(string name)
		{
			foreach (var scene in BuildList)
			{
				if (scene.Value.name == name)
				{
					return scene.Key;
				}
			}
			Print("no scene \"" + name + "\" in the build list");
			return -1;
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = FrameSeconds;
			Time.deltaTime = FrameSeconds * Time.timeScale;
			Time.now += Time.deltaTime;
			StartNew();
			Send("FixedUpdate");
			Physics.Step(Time.deltaTime);
			Send("Update");
			foreach (Component c in Running())
			{
				if (c.started && Enabled(c))
				{
					c.Simulate(Time.deltaTime);
				}
			}
			RunRoutines();
			Send("LateUpdate");
			Drawn.Clear();
			Send("OnGUI");
			foreach (var due in doomed.Where(d => d.Value <= Time.now + 1e-6).ToList())
			{
				doomed.Remove(due.Key);
				Discard(due.Key);
			}
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		// What the editor's Scene view does: OnDrawGizmos on every active object.
		public static void DrawGizmos()
		{
			Spheres.Clear();
			foreach (Component c in Running())
			{
				Call(c, "OnDrawGizmos");
			}
		}

		internal static void Register(GameObject o)
		{
			objects.Add(o);
		}

		internal static void RequestLoad(int index)
		{
			pendingLoad = index;
		}

		internal static bool KeyThisFrame(KeyCode key) => keys.TryGetValue(key, out int frame) && frame == Time.frameCount;

		internal static Rect Record(string kind, string name, Rect r)
		{
			Vector3 a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
			Vector3 b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
			Rect screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Drawn.Add((kind, name, screen));
			return screen;
		}

		internal static bool Clicked(Rect screen) => clickFrame == Time.frameCount && screen.Contains(clickPoint);

		internal static GameObject Live(Func<GameObject, bool> match) => objects.FirstOrDefault(o => o.activeInHierarchy && match(o));

		internal static GameObject[] AllLive(Func<GameObject, bool> match) => objects.Where(o => o.activeInHierarchy && match(o)).ToArray();

		internal static List<Component> Running() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

		static bool Enabled(Component c) => !(c is Behaviour b) || b.enabled;

		// Awake, then Start, of every component present that has not had them.
		static void StartNew()
		{
			List<Component> fresh;
			while ((fresh = Running().FindAll(c => !c.awoken || !c.started && Enabled(c))).Count > 0)
			{
				foreach (Component c in fresh.Where(c => !c.awoken))
				{
					c.awoken = true;
					Call(c, "Awake");
				}
				foreach (Component c in fresh.Where(c => !c.started && Enabled(c) && c.gameObject.activeInHierarchy))
				{
					c.started = true;
					Call(c, "Start");
				}
			}
		}

		static void Send(string message)
		{
			foreach (Component c in Running())
			{
				if (c.started && Enabled(c) && c.gameObject.activeInHierarchy && !c.destroyed)
				{
					Call(c, message);
				}
			}
		}

		internal static void Call(Component c, string message, params object[] args)
		{
			if (!messages.TryGetValue((c.GetType(), message), out MethodInfo method))
			{
				method = c is MonoBehaviour ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				messages[(c.GetType(), message)] = method;
			}
			if (method == null)
			{
				return;
			}
			if (message == "OnGUI")
			{
				GUI.matrix = Matrix4x4.identity;
			}
			try
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			Coroutine co = new Coroutine { routine = routine, owner = owner };
			if (Advance(co))
			{
				routines.Add(co);
			}
			return co;
		}

		static bool Advance(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Print(e.GetType().Name + " in a coroutine of " + co.owner.GetType().Name + ": " + e.Message);
				return false;
			}
			co.frame = Time.frameCount;
			co.resumeAt = co.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
			return true;
		}

		static void RunRoutines()
		{
			foreach (Coroutine co in routines.ToList())
			{
				if (!co.owner || !co.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(co);
				}
				else if (co.frame < Time.frameCount && Time.now >= co.resumeAt - 1e-6 && !Advance(co))
				{
					routines.Remove(co);
				}
			}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null)
			{
				return;
			}
			double at = Time.now + delay;
			if (!doomed.TryGetValue(obj, out double earlier) || at < earlier)
			{
				doomed[obj] = at;
			}
		}

		static void Discard(Object obj)
		{
			// A Transform passed here is ignored without a word, where Unity refuses to destroy a
			// Transform and logs an error.
			if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else if (obj is GameObject o)
			{
				o.transform.parent?.children.Remove(o.transform);
				Unregister(o);
				MarkDestroyed(o);
			}
		}

		static void MarkDestroyed(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in o.transform.children)
			{
				MarkDestroyed(child.gameObject);
			}
		}

		static void Unregister(GameObject o)
		{
			objects.Remove(o);
			foreach (Transform child in o.transform.children)
			{
				Unregister(child.gameObject);
			}
		}

		static void Unload()
		{
			foreach (GameObject o in objects)
			{
				MarkDestroyed(o);
			}
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			Physics.touching.Clear();
		}

		/// <summary>
		/// The copy's components get Awake and Start only at the next Frame's StartNew, where Unity
		/// calls Awake during Instantiate when the copy is active.
		/// </summary>
		internal static GameObject Copy(GameObject source, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// A copied part that points at another part of the original points at its copy instead.
			foreach (Component c in copies.Values.OfType<Component>())
			{
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.GetValue(c) is Object value && copies.TryGetValue(value, out Object mapped))
						{
							f.SetValue(c, mapped);
						}
					}
				}
			}
			return copy;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component c in source.components.Skip(1))
			{
				copies[c] = c.CopyTo(copy);
			}
			foreach (Transform child in source.transform.children.ToList())
			{
				Clone(child.gameObject, copy.transform, copies);
			}
			return copy;
		}
	}
}
