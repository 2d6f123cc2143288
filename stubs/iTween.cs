// Stand-in for iTween, the tweening package: MoveTo moves an object to the given place over the
// given time, evenly; the ease type is taken and not applied.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInOutExpo,
	}

	Vector3 from, to;
	float time, elapsed;
	bool local;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Reads "x", "y", "z", "islocal" and "time".
	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.local = args["islocal"] is bool b && b;
		tween.from = tween.local ? target.transform.localPosition : target.transform.position;
		tween.to = new Vector3(Read(args, "x", tween.from.x), Read(args, "y", tween.from.y), Read(args, "z", tween.from.z));
		tween.time = Read(args, "time", 1f);
	}

	static float Read (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		Vector3 p = Vector3.Lerp(from, to, elapsed / time);
		if (local)
			transform.localPosition = p;
		else
			transform.position = p;
		if (elapsed >= time)
			Destroy(this);
	}
}
