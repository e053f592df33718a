// Stand-in for the game engine's player loop, scene loading and host side (UnityEngine): it keeps
// the objects of the loaded scene, runs frames of 1/30 s (Start, Update, Invoke, coroutines,
// delayed Destroy, scene loads at the end of the frame), and lets a host register scene builders,
// find objects, make prefabs, set input for one frame and reset everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances time by exactly this step, whereas Unity's frame time varies from
		/// frame to frame.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static List<GameObject> objects = new List<GameObject>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static bool building;

		/// <summary>Exceptions the scripts threw; the engine prints them and goes on, as the real one does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		class Invocation
		{
			public MonoBehaviour target;
			public Object destroyTarget;
			public string method;
			public float due, rate;
		}

		public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

		/// <summary>Clears every object, timer, setting and registered scene.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(go);
			builders.Clear();
			objects = new List<GameObject>();
			invokes = new List<Invocation>();
			coroutines = new List<Coroutine>();
			pendingScene = null;
			Errors.Clear();
			Time.Reset();
			Input.Clear();
			PlayerPrefs.DeleteAll();
			PlayerPrefs.FilePath = null;
			AudioListener.volume = 1f;
			Application.platform = RuntimePlatform.Android;
			Application.loadedLevelName = null;
			Random.Seed(1);
			Prime31.PlayGameServices.Reset();
			FB.Reset();
			GoogleIAB.answersPaid = false;
			GameConfigs2015.ShowAchievementsOnSignIn = GameConfigs2015.ShowLeaderBoardsOnSignIn = false;
		}

		/// <summary>Builds the named scene at once (the first scene).</summary>
		public static void LoadFirstScene(string name) { Load(name); }

		public static void RequestLoad(string name)
		{
			// An unregistered name throws in this stub; Unity only logs an error when a scene is
			// not in the build.
			if (!builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not registered");
			pendingScene = name;
		}

		static void Load(string name)
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept && !o.prefab).ToList()) DestroyNow(go);
			invokes.RemoveAll(i => i.target != null && !i.target);
			Application.loadedLevelName = name;
			var before = new HashSet<GameObject>(objects);
			building = true;
			try { builders[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.Where(o => !before.Contains(o)).ToList())
				if (go.transform.parent == null || before.Contains(go.transform.parent.gameObject)) Wake(go);
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			Time.Advance(FrameTime);
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && mb && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Message(mb, "Start");
				}
			// Only Start and Update are sent each frame: unlike Unity, this loop never sends
			// FixedUpdate, LateUpdate or OnGUI.
			foreach (MonoBehaviour mb in Live())
				if (mb.started && mb && mb.enabled && mb.gameObject.activeInHierarchy) Message(mb, "Update");
			foreach (Invocation inv in invokes.Where(i => i.due <= Time.time + 1e-5f).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Contains(inv)) continue;
				if (inv.destroyTarget is Object doomed) { invokes.Remove(inv); DestroyNow(doomed); continue; }
				if (!inv.target) { invokes.Remove(inv); continue; }
				if (inv.rate < 0f) invokes.Remove(inv);
				else inv.due += Math.Max(inv.rate, FrameTime);
				MethodInfo method = FindMethod(inv.target.GetType(), inv.method);
				if (method != null) Call(inv.target, method, null);
			}
			foreach (Coroutine co in coroutines.ToList())
				if (co.resumeAt <= Time.time + 1e-5f) Step(co);
			Input.Clear();
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => !o.prefab && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>The active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name && !o.prefab && o.activeInHierarchy);
		}

		/// <summary>Every live object of the scene, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.prefab && !o.destroyed); } }

		public static IEnumerable<Component> Components(GameObject go) { return go.components; }

		/// <summary>Keeps the object (and its children) out of the scene: Instantiate copies it in.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.transform.parent = null;
			foreach (Transform t in Tree(go.transform)) t.gameObject.prefab = true;
			return go;
		}

		internal static IEnumerable<Transform> Tree(Transform t)
		{
			yield return t;
			foreach (Transform child in t.children.ToList())
				foreach (Transform d in Tree(child)) yield return d;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Awake and OnEnable for every component of the active part of this object's tree.</summary>
		internal static void Wake(GameObject go)
		{
			if (building || go.prefab || !go.activeInHierarchy) return;
			go.awoken = true;
			foreach (Component c in go.components.ToList()) Wake(c);
			foreach (Transform child in go.transform.children.ToList()) Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			if (!(c is MonoBehaviour mb) || building) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Message(mb, "Awake");
			}
			if (mb.enabled && mb.gameObject.activeInHierarchy) Message(mb, "OnEnable");
		}

		internal static void Disable(GameObject go)
		{
			foreach (Transform t in Tree(go.transform))
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken && mb.enabled) Message(mb, "OnDisable");
		}

		internal static void DestroyLater(Object obj, float t)
		{
			invokes.Add(new Invocation { destroyTarget = obj, due = Time.time + t, rate = -1f });
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled && c.gameObject.activeInHierarchy) Message(mb, "OnDisable");
					Message(mb, "OnDestroy");
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			GameObject go = (GameObject)obj;
			if (go.activeInHierarchy) Disable(go);
			foreach (Transform t in Tree(go.transform).ToList())
			{
				foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (mb.awoken) Message(mb, "OnDestroy");
				foreach (Component part in t.gameObject.components) part.destroyed = true;
				t.gameObject.destroyed = true;
				objects.Remove(t.gameObject);
			}
			go.transform.parent = null;
		}

		/// <summary>A copy of the object's tree; references inside the tree point at the copies.</summary>
		internal static GameObject Copy(GameObject source)
		{
			var map = new Dictionary<Object, Object>();
			GameObject CopyTree(GameObject original, Transform parent)
			{
				GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
				copy.components.Clear();
				map[original] = copy;
				// iTween components are left out of the copy, while Unity's Instantiate copies
				// every component.
				foreach (Component c in original.components.Where(c => !(c is iTween)))
				{
					// MemberwiseClone copies every field, including private ones and the awoken
					// and started flags, and shares arrays and lists with the original. A copy of
					// a live behaviour therefore gets neither Awake nor Start. Unity instead
					// copies only serialized fields, gives the copy its own arrays and runs Awake
					// and Start on it.
					Component clone = (Component)Engine.Clone(c);
					clone.gameObject = copy;
					if (clone is Transform t)
					{
						t.children = new List<Transform>();
						t.parent = null;
						t.localPosition = ((Transform)c).localPosition;
						copy.transform = t;
						if (parent != null) t.parent = parent;
					}
					copy.components.Add(clone);
					map[c] = clone;
				}
				foreach (Transform child in original.transform.children.ToList()) CopyTree(child.gameObject, copy.transform);
				return copy;
			}
			GameObject root = CopyTree(source, null);
			foreach (Object copied in map.Values.Where(v => v is Component).ToList())
				for (Type type = copied.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(copied) is Object value && map.TryGetValue(value, out Object mapped)) field.SetValue(copied, mapped);
			return root;
		}

		static object Clone(object o) { return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null); }

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
		{
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + time, rate = rate });
		}

		internal static void CancelInvokes(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits on scaled time.</summary>
		internal static void Step(Coroutine co)
		{
			coroutines.Remove(co);
			if (!co.owner || !co.owner.gameObject.activeInHierarchy) return;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); return; }
			if (!more) return;
			// Any yield other than WaitForSeconds waits one frame here, including a nested
			// coroutine; the half-frame margin makes it due on the next frame. Unity would wait
			// for a nested coroutine to finish.
			co.resumeAt = co.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time + FrameTime / 2f;
			coroutines.Add(co);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			return method;
		}

		internal static void Message(MonoBehaviour mb, string name)
		{
			MethodInfo method = FindMethod(mb.GetType(), name);
			if (method != null && method.GetParameters().Length == 0) Call(mb, method, null);
		}

		internal static object Call(object target, MethodInfo method, object[] args)
		{
			try
			{
				object result = method.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
				return result;
			}
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}
}
