// Stand-in for the Unity engine: the host's side. It keeps the live objects, sends the lifecycle
// messages, runs timers and coroutines on scaled time, destroys at the end of the frame and loads
// scenes. A test or a start program steps frames through it and resets everything between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Timer { public MonoBehaviour owner; public string method; public float due, rate; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

		/// <summary>The scenes of the build, by index, for LoadLevel(int) and Scene.buildIndex.</summary>
		public static readonly List<string> buildScenes = new List<string>();
		/// <summary>The last address Application.OpenURL opened.</summary>
		public static string openedURL;
		/// <summary>Set once Application.Quit was called.</summary>
		public static bool quit;
		/// <summary>Exceptions the scripts threw; the engine logs them and goes on with the frame.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		internal static void Add(GameObject go) { objects.Add(go); }
		internal static GameObject[] Live() { return objects.Where(o => !o.destroyed).ToArray(); }

		/// <summary>Steps one frame of the given length in seconds (scaled by Time.timeScale).</summary>
		public static void Step(float seconds = 0.02f)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = seconds;
			Time.realtimeSinceStartup += seconds;
			float dt = seconds * Time.timeScale;
			Time.time += dt;
			RunStarts();
			// Fixed steps catch up with no cap, so one long frame runs many FixedUpdates. Unity
			// limits the catch-up through Time.maximumDeltaTime.
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
			}
			Time.deltaTime = dt;
			RunStarts();
			Broadcast("Update");
			ResumeCoroutines(c => c.waiting == null);
			RunTimers();
			foreach (GameObject go in Live())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Animation a && a.enabled) a.Advance(dt);
			Broadcast("LateUpdate");
			// OnGUI is called once per frame here. Unity calls it once per GUI event, so at least
			// twice a frame (layout and repaint).
			Broadcast("OnGUI");
			ResumeCoroutines(c => c.waiting is WaitForEndOfFrame);
			DestroyDue();
			Input.EndFrame();
			if (SceneManager.pending.HasValue && Time.frameCount >= SceneManager.pendingFrame) LoadPending();
		}

		/// <summary>Runs frames of the given length for the given number of seconds of real time.</summary>
		public static void Run(float seconds, float frame = 0.02f)
		{
			int frames = Mathf.Max(1, Mathf.RoundToInt(seconds / frame));
			for (int i = 0; i < frames; i++) Step(frame);
		}

		/// <summary>Loads a scene at once, as a load at the end of a frame would.</summary>
		public static void LoadScene(string name)
		{
			SceneManager.LoadScene(name);
			LoadPending();
		}

		/// <summary>Forgets every object, timer, saved preference, input and time: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); timers.Clear(); coroutines.Clear(); doomed.Clear(); errors.Clear(); buildScenes.Clear();
			PlayerPrefs.DeleteAll();
			Input.Reset();
			Time.time = Time.fixedTime = Time.deltaTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			SceneManager.active = new Scene { name = "", buildIndex = -1 };
			SceneManager.pending = null;
			SceneManager.ClearEvents();
			GUI.matrix = Matrix4x4.identity;
			GUI.drawn.Clear();
			Random.InitState(0);
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			openedURL = null;
			quit = false;
		}

		static void LoadPending()
		{
			Scene scene = SceneManager.pending.Value;
			SceneManager.pending = null;
			GameObject[] roots = Live().Where(go => go.transform.parent == null && !go.kept).ToArray();
			// As on an unload, every script is disabled while all the scene still stands, then destroyed.
			foreach (GameObject go in roots)
				foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>())
					if (mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy) { Call(mb, "OnDisable", null); mb.unloading = true; }
			foreach (GameObject go in roots) DestroyNow(go);
			objects.RemoveAll(o => o.destroyed);
			// Loading a scene builds none of its objects here: sceneLoaded listeners, such as the
			// start program's handlers, have to create them. Unity builds and awakens the scene's
			// objects before raising sceneLoaded.
			SceneManager.RaiseLoaded(scene);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (GameObject go in Live())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled && mb.awoken && !mb.destroyed) yield return mb;
			}
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in Scripts().ToArray())
				if (!mb.started && !mb.destroyed) { mb.started = true; Call(mb, "Start", null); }
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Scripts().ToArray())
				if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message, null);
		}

		/// <summary>Calls the named method on the script, whatever its access, as the engine's messages do.</summary>
		internal static object Call(MonoBehaviour mb, string name, object[] args)
		{
			MethodInfo[] found = Find(mb.GetType(), name);
			if (found.Length == 0) return null;
			int n = args == null ? 0 : args.Length;
			MethodInfo m = found.FirstOrDefault(x => x.GetParameters().Length == n) ?? found.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return null;
			try
			{
				object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
				// Only an IEnumerator returned by Start is run as a coroutine here. Unity also
				// runs collision and trigger messages that return one.
				if (result is IEnumerator routine && name == "Start") StartCoroutine(mb, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				errors.Add(e.InnerException);
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		static MethodInfo[] Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (methods.TryGetValue(key, out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && !list.Any(b => b.GetBaseDefinition() == m.GetBaseDefinition())));
			return methods[key] = list.ToArray();
		}

		// ---- activation ----
		internal static Dictionary<GameObject, bool> ActiveStates(GameObject root)
		{
			var states = new Dictionary<GameObject, bool>();
			Collect(root.transform, states);
			return states;
		}
		static void Collect(Transform t, Dictionary<GameObject, bool> states)
		{
			states[t.gameObject] = t.gameObject.activeInHierarchy;
			foreach (Transform c in t.children) Collect(c, states);
		}
		internal static void ActiveChanged(Dictionary<GameObject, bool> before)
		{
			foreach (var pair in before)
			{
				GameObject go = pair.Key;
				if (go.destroyed || go.activeInHierarchy == pair.Value) continue;
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
					if (go.activeInHierarchy) Awaken(mb);
					else
					{
						if (mb.enabled && mb.awoken) Call(mb, "OnDisable", null);
						StopCoroutines(mb);
					}
				}
			}
		}
		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour mb)) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}
		internal static void AwakenTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) Awaken(c);
			foreach (Transform child in go.transform.children.ToArray()) AwakenTree(child.gameObject);
		}

		// ---- destruction ----
		internal static void ScheduleDestroy(Object obj, float at) { doomed.Add(new KeyValuePair<Object, float>(obj, at)); }
		static void DestroyDue()
		{
			foreach (var pair in doomed.ToArray())
			{
				if (Time.time < pair.Value - 1e-5f) continue;
				doomed.Remove(pair);
				if (pair.Key is GameObject go) DestroyNow(go);
				else if (pair.Key is Component c && !(c is Transform)) DestroyComponent(c);
				else pair.Key.destroyed = true;
			}
			objects.RemoveAll(o => o.destroyed);
		}
		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.SetParentRaw(null);
		}
		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb)
			{
				if (mb.enabled && mb.awoken && c.gameObject.activeInHierarchy && !mb.unloading) Call(mb, "OnDisable", null);
				if (mb.awoken) Call(mb, "OnDestroy", null);
				StopCoroutines(mb);
				timers.RemoveAll(t => t.owner == mb);
			}
			c.destroyed = true;
			if (!(c is Transform)) c.gameObject.components.Remove(c);
		}

		// ---- timers ----
		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, rate = rate });
		}
		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == owner && (method == null || t.method == method));
		}
		static void RunTimers()
		{
			foreach (Timer t in timers.OrderBy(x => x.due).ToArray())
			{
				if (t.due > Time.time + 1e-5f || !timers.Contains(t)) continue;
				if (t.owner.destroyed) { timers.Remove(t); continue; }
				if (t.rate < 0f) timers.Remove(t);
				else t.due += Mathf.Max(t.rate, 1e-4f);
				Call(t.owner, t.method, null);
			}
		}

		// ---- coroutines ----
		static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Advance(co);
		}
		static void StopCoroutines(MonoBehaviour owner)
		{
			coroutines.RemoveAll(c => c.owner == owner);
		}
		static void ResumeCoroutines(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && (c.yieldFrame < Time.frameCount || c.waiting is WaitForEndOfFrame) && ready(c)) Advance(c);
		}
		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { errors.Add(e); Debug.LogError(e); more = false; }
			if (!more) { coroutines.Remove(co); return; }
			co.waiting = co.routine.Current;
			co.yieldFrame = Time.frameCount;
		}
	}
}
