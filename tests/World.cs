using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays Unity's part for each test: a fresh world, the log, and scene objects made as a scene
/// holds them (inactive until wired, then activated).
/// </summary>
public abstract class World
{
	protected readonly List<string> log = new List<string>();

	protected World()
	{
		Engine.Reset();
		Application.logMessageReceived += (message, stack, type) => log.Add(message);
	}

	protected static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	/// <summary>An inactive object holding T, to be wired and then activated.</summary>
	protected static T Script<T>(string name = "script") where T : Component, new()
	{
		return Make(name, null, false).AddComponent<T>();
	}

	protected static T With<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	protected static void Scene(string name)
	{
		Application.LoadLevel(name);
		Engine.Frames(1);
	}

	protected int Count(string text) { return log.FindAll(l => l.Contains(text)).Count; }
	protected bool Logged(string text) { return Count(text) > 0; }
}
