// The tests' base: the engine stand-in's state is static, so the tests run one at a time and each
// starts from its reset. Helpers build objects as a scene would hold them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected readonly List<string> loaded = new List<string>();

	protected EngineTest()
	{
		EngineHost.Reset();
		Time.timeScale = 1f;
		SceneManager.sceneLoaded += (scene, mode) => loaded.Add(scene.name);
	}

	/// <summary>An object holding the given script, as a scene would, and that script.</summary>
	protected static T Make<T>(string name = null) where T : Component
	{
		return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
	}

	/// <summary>An inactive object, as a scene's hidden panel.</summary>
	protected static GameObject Hidden(string name = "panel")
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>The script, each of its empty public GameObject, Transform, Text, Image and WheelCollider fields
	/// given an object of its own named after the field (GameObjects hidden unless shown), as a scene wires them.</summary>
	protected static T Wired<T>(T script, bool shown = false) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, shown ? new GameObject(f.Name) : Hidden(f.Name));
			else if (f.FieldType == typeof(Transform)) f.SetValue(script, new GameObject(f.Name).transform);
			else if (f.FieldType == typeof(Text) || f.FieldType == typeof(Image) || f.FieldType == typeof(WheelCollider))
				f.SetValue(script, new GameObject(f.Name).AddComponent(f.FieldType));
		}
		return script;
	}

	protected static void Frames(int count) { for (int i = 0; i < count; i++) EngineHost.Step(); }

	protected static void NoErrors() { Assert.Empty(EngineHost.errors); }
}
