// Stand-in for Unity's player loop, the host side of the engine: the live scene, the build order,
// the messages Unity sends to scripts by name (Awake, Start, FixedUpdate, Update and Invoke) on a
// 0.02 s frame clock, and the loading of levels. The example builds the scenes and drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal class Invocation
	{
		public MonoBehaviour Target;
		public string Method;
		public float Due, Repeat;
	}

	internal static class Engine
	{
		internal const float FrameTime = 0.02f;
		internal static readonly List<GameObject> Roots = new List<GameObject>();
		internal static readonly List<Invocation> Invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string[] Levels = new string[0];
		internal static Action<string> Build;
		internal static int Level, Pending = -1, Frames;
		static bool loading;

		internal static float Now
		{
			get { return Frames * FrameTime; }
		}

		// A new process: nothing saved, the clock at zero, no scene.
		internal static void Reset ()
		{
			PlayerPrefs.Saved.Clear();
			Roots.Clear();
			Invokes.Clear();
			doomed.Clear();
			Frames = 0;
			Pending = -1;
			Time.timeScale = 1f;
			Input.acceleration = Vector3.zero;
		}

		// Every scene object, parents before their children, in the order they were made.
		internal static List<GameObject> All ()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject g in Roots.ToArray())
				Collect(g.transform, list);
			return list;
		}

		internal static void Collect (Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (Transform child in t)
				Collect(child, list);
		}

		// An active object by name, or by a path of names such as "a/b".
		internal static GameObject Find (string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject g in All())
			{
				Transform t = g.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0 && g.activeInHierarchy)
					return g;
			}
			return null;
		}

		// Public or private, declared on the script's class or a base class.
		internal static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[key] = m;
			}
			return m;
		}

		// Calls a message; an exception is printed, as Unity's console does, and the game goes on.
		internal static void Call (object target, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + m.Name + ")");
			}
		}

		static void Message (MonoBehaviour b, string name)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m != null && m.GetParameters().Length == 0)
				Call(b, m, null);
		}

		static bool Live (MonoBehaviour b)
		{
			return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		// Awake, once, for each script under g that is active; a scene being built wakes later.
		internal static void Wake (GameObject g)
		{
			if (loading || g.destroyed)
				return;
			List<GameObject> list = new List<GameObject>();
			Collect(g.transform, list);
			foreach (GameObject o in list)
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
					if (!b.awoken && !o.destroyed && o.activeInHierarchy)
					{
						b.awoken = true;
						Message(b, "Awake");
					}
		}

		static void StartAll ()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b))
				{
					b.started = true;
					Message(b, "Start");
				}
		}

		internal static void Frame ()
		{
			Frames++;
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in Behaviours())
					if (b.started && Live(b))
						Message(b, message);
			foreach (Invocation i in Invokes.ToArray())
				if (i.Due <= Now + 0.001f && Invokes.Contains(i))
				{
					if (i.Repeat < 0)
						Invokes.Remove(i);
					else
						i.Due += i.Repeat;
					if (!i.Target.destroyed)
						Message(i.Target, i.Method);
				}
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Now + 0.001f)
				{
					doomed.Remove(d);
					Destroy(d.Key, 0f);
				}
			EndCommand();
		}

		// The end of a frame or a command: a level asked for is loaded, new scripts start.
		internal static void EndCommand ()
		{
			if (Pending >= 0)
				Load(Pending);
			else
				StartAll();
		}

		internal static void Load (int index)
		{
			foreach (GameObject g in Roots.ToArray())
				Destroy(g, 0f);
			Invokes.Clear();
			doomed.Clear();
			Level = index;
			Pending = -1;
			loading = true;
			Build(Levels[index]);
			loading = false;
			foreach (GameObject g in Roots.ToArray())
				Wake(g);
			StartAll();
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float repeat)
		{
			Invokes.Add(new Invocation { Target = target, Method = method, Due = Now + delay, Repeat = repeat });
		}

		internal static void Destroy (Object obj, float t)
		{
			if (t > 0f)
			{
				doomed.Add(new KeyValuePair<Object, float>(obj, Now + t));
			}
			else if (obj is GameObject g && !g.destroyed)
			{
				List<GameObject> list = new List<GameObject>();
				Collect(g.transform, list);
				foreach (GameObject o in list)
				{
					o.destroyed = true;
					o.components.ForEach(c => c.destroyed = true);
				}
				g.transform.Attach(null);
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// Keeps an object out of the scene, as a prefab asset is.
		internal static void MakeAsset (GameObject g)
		{
			Roots.Remove(g);
		}

		// Copies the object, its children and components; fields that point inside the original
		// point inside the copy. The copy is a new root.
		internal static GameObject Clone (GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, map);
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object o && map.ContainsKey(o))
							f.SetValue(c, map[o]);
						else if (v is Object[] a)
						{
							Array b = (Array)a.Clone();
							for (int i = 0; i < a.Length; i++)
								if (a[i] != null && map.ContainsKey(a[i]))
									b.SetValue(map[a[i]], i);
							f.SetValue(c, b);
						}
					}
			copy.name = original.name + "(Clone)";
			Wake(copy);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(original.name) { tag = original.tag, active = original.active };
			g.transform.Attach(parent);
			g.transform.localPosition = original.transform.localPosition;
			g.transform.localRotation = original.transform.localRotation;
			g.transform.localScale = original.transform.localScale;
			map[original] = g;
			map[original.transform] = g.transform;
			foreach (Component c in original.components.ToArray())
				if (!(c is Transform))
					map[c] = c.CopyTo(g);
			foreach (Transform child in original.transform)
				Copy(child.gameObject, g.transform, map);
			return g;
		}
	}
}
