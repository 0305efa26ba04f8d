// Stand-in for the Unity engine: time, input, application, saved preferences, scenes and the
// console. Device input and the host's records are set and read through EngineHost.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		internal static float scale = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale
		{
			get { return scale; }
			set { if (value < 0f) throw new ArgumentException("timeScale must be positive"); scale = value; }
		}
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Moved }

	public struct Touch
	{
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), heldLastFrame = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly bool[] mouse = new bool[3], mouseLastFrame = new bool[3];
		public static List<Touch> touchList = new List<Touch>();

		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }
		public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetMouseButton(int button, bool down) { mouse[button] = down; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldLastFrame.Contains(key); }
		public static float GetAxis(string axisName)
		{
			if (axes.TryGetValue(axisName, out float v)) return v;
			if (!axisName.Equals("Horizontal") && !axisName.Equals("Vertical") && !axisName.StartsWith("Mouse")) throw new ArgumentException("Input Axis " + axisName + " is not setup.");
			return 0f;
		}
		public static bool GetMouseButtonDown(int button) { return mouse[button] && !mouseLastFrame[button]; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		internal static void EndFrame()
		{
			heldLastFrame.Clear();
			heldLastFrame.UnionWith(held);
			Array.Copy(mouse, mouseLastFrame, mouse.Length);
		}
		internal static void Reset()
		{
			held.Clear(); heldLastFrame.Clear(); axes.Clear(); touchList.Clear();
			Array.Clear(mouse, 0, 3); Array.Clear(mouseLastFrame, 0, 3);
			acceleration = Vector3.zero; mousePosition = Vector3.zero;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Fixed to false in this stub, while Unity reports true when the game runs inside the
		/// Editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get { return SceneManager.active.name; } }
		public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
		public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
		public static AsyncOperation LoadLevelAsync(string name) { return SceneManager.LoadSceneAsync(name); }
		/// <summary>
		/// Only records the address in EngineHost.openedURL, while Unity hands it to the system to
		/// open.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.openedURL = url; }
		public static void Quit()
		{
			foreach (GameObject go in EngineHost.Live())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb) EngineHost.Call(mb, "OnApplicationQuit", null);
			// After the OnApplicationQuit calls this only sets a flag for the host, while a Unity
			// player ends its process and the Editor ignores Quit.
			EngineHost.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		/// <summary>
		/// Empty because nothing is stored outside the dictionary, while Unity's Save writes the
		/// values to disk.
		/// </summary>
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes here, while Unity reports the current window or display size.
		/// </summary>
		public static int width { get; } = 1280;
		public static int height { get; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int readyFrame;
		public bool isDone { get { return Time.frameCount > readyFrame; } }
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		internal static Scene active = new Scene { name = "", buildIndex = -1 };
		internal static Scene? pending;
		internal static int pendingFrame;
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		internal static void ClearEvents() { sceneLoaded = null; }

		public static void LoadScene(string sceneName) { pending = Named(sceneName); pendingFrame = Time.frameCount; }
		public static void LoadScene(int sceneBuildIndex) { pending = Indexed(sceneBuildIndex); pendingFrame = Time.frameCount; }
		public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return Async(); }
		// An asynchronous load takes effect at the end of the next frame, and is done from then on.
		static AsyncOperation Async() { pendingFrame = Time.frameCount + 1; return new AsyncOperation { readyFrame = pendingFrame }; }

		/// <summary>
		/// A name missing from EngineHost.buildScenes still loads here with build index -1, while
		/// Unity logs an error and loads nothing.
		/// </summary>
		static Scene Named(string sceneName) { return new Scene { name = sceneName, buildIndex = EngineHost.buildScenes.IndexOf(sceneName) }; }
		static Scene Indexed(int index)
		{
			if (index < 0 || index >= EngineHost.buildScenes.Count) throw new ArgumentException("Scene with build index " + index + " is not in the build settings.");
			return new Scene { name = EngineHost.buildScenes[index], buildIndex = index };
		}
		internal static void RaiseLoaded(Scene scene) { active = scene; sceneLoaded?.Invoke(scene, LoadSceneMode.Single); }
	}
}
