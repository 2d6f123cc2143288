// Stand-in for the rest of Unity's engine API that the scripts call: saved values (PlayerPrefs),
// levels and pages (Application), the clock, the device's tilt, cameras, sound, bodies, colliders
// and renderers. No device, speaker, browser, renderer or physics engine runs here: what they would
// do is printed as one line, and contacts are delivered by the example.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> Saved = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Saved.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return Saved.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Saved.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		}

		public static void SetInt (string key, int value) { Saved[key] = value; }
		public static void SetFloat (string key, float value) { Saved[key] = value; }
		public static void SetString (string key, string value) { Saved[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel
		{
			get { return Engine.Level; }
		}

		public static string loadedLevelName
		{
			get { return Engine.Levels[Engine.Level]; }
		}

		// Takes effect when the current frame or command ends.
		public static void LoadLevel (int index)
		{
			if (index < 0 || index >= Engine.Levels.Length)
				Debug.Log("Level " + index + " couldn't be loaded because it is not in the build settings");
			else
				Engine.Pending = index;
		}

		public static void LoadLevel (string name)
		{
			int index = Array.IndexOf(Engine.Levels, name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build settings");
			else
				Engine.Pending = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float time
		{
			get { return Engine.Now; }
		}

		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Input
	{
		// The device's tilt, which the example sets.
		public static Vector3 acceleration { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// A fixed 16:9 here, whereas Unity's camera aspect follows its screen or target size
		/// unless set.
		/// </summary>
		public float aspect = 16f / 9f;

		// The first active camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.All())
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		internal override string Describe ()
		{
			return "camera aspect " + aspect.ToString("F2", CultureInfo.InvariantCulture);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine("Play " + (clip == null ? "nothing" : clip.name));
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine("Play " + (clip == null ? "nothing" : clip.name));
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// The world box around the collider, from its transform, center and size.
		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
				Quaternion r = transform.rotation;
				Vector3 a = r * new Vector3(s.x, 0, 0), b = r * new Vector3(0, s.y, 0), c = r * new Vector3(0, 0, s.z);
				Vector3 e = new Vector3(Mathf.Abs(a.x) + Mathf.Abs(b.x) + Mathf.Abs(c.x), Mathf.Abs(a.y) + Mathf.Abs(b.y) + Mathf.Abs(c.y), Mathf.Abs(a.z) + Mathf.Abs(b.z) + Mathf.Abs(c.z));
				return new Bounds { center = transform.TransformPoint(center), extents = e };
			}
		}
	}

	// A contact with another object, as the example delivers it.
	public class Collision
	{
		public readonly GameObject gameObject;

		internal Collision (GameObject other)
		{
			gameObject = other;
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;

		internal override string Describe ()
		{
			return (enabled ? "" : "hidden ") + "material " + (material == null ? "none" : material.name);
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;

		internal override string Describe ()
		{
			return runtimeAnimatorController == null ? null : "animation " + runtimeAnimatorController.name;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;

		internal override string Describe ()
		{
			return "emit " + (emit ? "on" : "off");
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so nothing is added. In Unity, adding the script also adds the
		/// required component when it is missing.
		/// </summary>
		public RequireComponent (Type type)
		{
		}
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid (Vector2 screenPoint, Camera eventCamera);
	}
}
