// Stand-in for Unity's engine loop, which can't be had here. The host (a test or the example)
// plays Unity's part through Engine: it runs frames, pauses, resumes and quits the application,
// and resets the whole world between tests. Each frame runs Start, FixedUpdate and the physics
// steps, Update, coroutines and Invokes, then the destroys and the scene load of that frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static string pendingLevel;
		internal static int frame;
		static double fixedTime;

		/// <summary>Raised by Reset, so that the stand-ins of outside packages drop their state too.</summary>
		public static event Action Resetting;

		internal sealed class Pending
		{
			public readonly MonoBehaviour owner; public readonly string method; public readonly double due;
			public Pending(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
		}

		public static void Reset()
		{
			objects.Clear(); kept.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear();
			pendingLevel = null; frame = 0; fixedTime = 0;
			Time.Reset(); PlayerPrefs.DeleteAll(); Input.Reset(); Application.Reset(); Screen.width = 800; Screen.height = 480;
			if (Resetting != null) Resetting();
		}

		/// <summary>Runs count frames of frameLength seconds each.</summary>
		public static void Frames(int count, float frameLength = 0.02f)
		{
			for (int i = 0; i < count; i++) Frame(frameLength);
		}

		/// <summary>Runs frames of frameLength seconds until seconds have passed.</summary>
		public static void Run(float seconds, float frameLength = 0.02f)
		{
			Frames((int)Math.Ceiling(seconds / frameLength - 0.001), frameLength);
		}

		public static void Pause() { Broadcast("OnApplicationPause", true); }
		public static void Resume() { Broadcast("OnApplicationPause", false); }
		public static void Quit() { Broadcast("OnApplicationQuit", null); }

		static void Frame(double length)
		{
			frame++;
			Time.Advance(length);
			foreach (Behaviour b in Behaviours())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
			while (fixedTime + Time.fixedDeltaTime <= Time.timeAsDouble + 1e-5)
			{
				fixedTime += Time.fixedDeltaTime;
				float frameDelta = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (Behaviour b in Behaviours()) if (Running(b)) Call(b, "FixedUpdate", null);
				foreach (GameObject go in Live()) if (go.activeInHierarchy) foreach (Rigidbody r in go.GetComponents<Rigidbody>()) r.Step(Time.fixedDeltaTime);
				Time.deltaTime = frameDelta;
			}
			foreach (Behaviour b in Behaviours()) if (Running(b)) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray()) if (!c.done && c.Due()) Step(c);
			coroutines.RemoveAll(c => c.done);
			foreach (Pending p in invokes.ToArray())
				if (p.due <= Time.timeAsDouble + 1e-5) { invokes.Remove(p); if (p.owner != null) Call(p.owner, p.method, null); }
			Input.EndFrame();
			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingLevel != null)
			{
				foreach (GameObject go in Live()) if (go.transform.parent == null && !kept.Contains(go)) DestroyNow(go);
				// A level load only destroys the unkept root objects and records the name; no
				// objects of the new scene are built, unlike Unity, which creates them from the
				// scene.
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
			}
		}

		static bool Running(Behaviour b) { return b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		internal static List<GameObject> Live() { return objects.FindAll(go => !go.destroyed); }

		static List<Behaviour> Behaviours()
		{
			List<Behaviour> all = new List<Behaviour>();
			foreach (GameObject go in Live()) if (go.activeInHierarchy) all.AddRange(go.GetComponents<Behaviour>());
			return all;
		}

		static void Broadcast(string message, object value)
		{
			foreach (Behaviour b in Behaviours()) if (b is MonoBehaviour) Call(b, message, value);
		}

		internal static void Wake(Behaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		/// <summary>Awake and OnEnable, or OnDisable and the end of coroutines, down the hierarchy.</summary>
		internal static void ActivationChanged(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is Behaviour b)) continue;
				if (active) Wake(b);
				else
				{
					if (b.awoken && b.enabled) Call(b, "OnDisable", null);
					coroutines.ForEach(r => { if (r.owner == b) r.done = true; });
				}
			}
			for (int i = 0; i < go.transform.childCount; i++)
			{
				GameObject child = go.transform.GetChild(i).gameObject;
				if (child.activeSelf) ActivationChanged(child, active);
			}
		}

		static void DestroyNow(Object o)
		{
			// Destroying a component or an object sends neither OnDisable nor OnDestroy, unlike
			// Unity, which sends both to the destroyed scripts.
			if (o is Component c && !(o is Transform)) { c.gameObject.components.Remove(c); c.destroyed = true; }
			if (!(o is GameObject go)) return;
			go.destroyed = true;
			foreach (Component part in go.components) part.destroyed = true;
			coroutines.ForEach(r => { if (r.owner.gameObject == go) r.done = true; });
			invokes.RemoveAll(p => p.owner.gameObject == go);
			for (int i = 0; i < go.transform.childCount; i++) DestroyNow(go.transform.GetChild(i).gameObject);
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.SetActive(false);
			if (parent != null) copy.transform.SetParent(parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform) continue;
				Component part = (Component)Activator.CreateInstance(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (t != typeof(Behaviour) || f.Name.StartsWith("isEnabled")) f.SetValue(part, f.GetValue(c));
				copy.Attach(part);
			}
			for (int i = 0; i < original.transform.childCount; i++) Clone(original.transform.GetChild(i).gameObject, copy.transform);
			copy.SetActive(original.activeSelf);
			return copy;
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= parameters) return m;
			return null;
		}

		/// <summary>Calls the named method, public or private, as Unity sends a message; false when there is none.</summary>
		internal static bool Call(Behaviour target, string name, object value)
		{
			MethodInfo m = Method(target.GetType(), name, 1);
			if (m == null) return false;
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine, name);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch { c.done = true; throw; }
			if (!more || c.done) { c.done = true; return; }
			object current = c.routine.Current;
			c.waitFor = current as Coroutine;
			c.resumeAt = current is WaitForSeconds w ? Time.timeAsDouble + w.seconds : double.MinValue;
			c.resumeFrame = frame + 1;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string name;
		internal bool done;
		internal Coroutine waitFor;
		internal double resumeAt;
		internal int resumeFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name) { this.owner = owner; this.routine = routine; this.name = name; }

		internal bool Due()
		{
			if (waitFor != null) return waitFor.done;
			return Engine.frame >= resumeFrame && Time.timeAsDouble + 1e-5 >= resumeAt;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
