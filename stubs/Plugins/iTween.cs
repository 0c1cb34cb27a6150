// Stand-in for the iTween animation package: MoveTo and MoveFrom with the keys the game's scripts
// pass (x, y, time, oncomplete). A tween is a component on the moved object that glides its
// position in scaled time, then sends oncomplete to that object and removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float duration, elapsed;
	string oncomplete;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Launch(target, target.transform.position, position, time, null);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, target.transform.position, Apply(target.transform.position, args), Number(args, "time", 1), (string)args["oncomplete"]);
	}

	/// <summary>Jumps to the given values and glides back to where the object was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 start = Apply(target.transform.position, args);
		Launch(target, start, target.transform.position, Number(args, "time", 1), (string)args["oncomplete"]);
		target.transform.position = start;
	}

	static Vector3 Apply(Vector3 position, Hashtable args)
	{
		return new Vector3(Number(args, "x", position.x), Number(args, "y", position.y), position.z);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Launch(GameObject target, Vector3 from, Vector3 to, float time, string oncomplete)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = from;
		tween.to = to;
		tween.duration = time;
		tween.oncomplete = oncomplete;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		transform.position = from + (to - from) * Mathf.Clamp(elapsed / duration, 0, 1);
		if (elapsed < duration) return;
		enabled = false;
		Destroy(this);
		if (oncomplete != null) gameObject.SendMessage(oncomplete);
	}
}
