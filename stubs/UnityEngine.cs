// Stand-in for the Unity engine, the host that runs the game's scripts: objects, components, their
// Awake/OnEnable/Update calls, coroutines and cloning, with only what the scripts call.
// Host is the engine's own frame loop, not a Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	internal class Routine { public MonoBehaviour owner; public IEnumerator routine; public float wake; }
	internal static readonly List<Routine> routines = new List<Routine>();

	/// <summary>One frame: time moves on by delta, every active MonoBehaviour's Update runs, then the coroutines that are due.</summary>
	public static void Frame(float delta)
	{
		Time.deltaTime = delta;
		Time.time += delta;
		foreach (GameObject g in GameObject.all.ToArray())
			if (g != null && g.activeInHierarchy)
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
					if (b != null) b.Call("Update");
		foreach (Routine r in routines.ToArray())
			if (r.owner == null) routines.Remove(r);
			else if (Time.time >= r.wake) Step(r);
	}

	internal static void Step(Routine r)
	{
		routines.Remove(r);
		if (!r.routine.MoveNext()) return;
		r.wake = Time.time + (r.routine.Current is WaitForSeconds w ? w.seconds : 0f);
		routines.Add(r);
	}
}

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static Object Live(Object o) => o is null || o.destroyed ? null : o;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static T Instantiate<T>(T original) where T : Object
		{
			Transform t = Root(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Copy(Root(original), copies);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Component[] all = copy.GetComponentsInChildren<Component>(true);
			foreach (Component c in all)
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (f.GetValue(c) is Object v && copies.TryGetValue(v, out object mine))
							f.SetValue(c, mine);
			foreach (Component c in all) c.Wake();
			return (T)copies[original];
		}

		static GameObject Root(Object o) => o as GameObject ?? ((Component)o).gameObject;

		static GameObject Copy(GameObject source, Dictionary<object, object> copies)
		{
			var copy = new GameObject(source.name) { activeSelf = source.activeSelf };
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					// Each component is a shallow copy of every field, private ones included.
					// Unity copies only serialized fields and gives arrays and lists their own
					// copies, but here the clone shares them with the original.
					var mine = (Component)c.MemberwiseClone();
					mine.gameObject = copy;
					copy.components.Add(mine);
					copies[c] = mine;
				}
			foreach (Transform child in source.transform)
				Copy(child.gameObject, copies).transform.SetParent(copy.transform);
			return copy;
		}

		/// <summary>
		/// This stub destroys at once, while Unity defers Destroy to the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform) Destroy(child.gameObject);
				g.transform.SetParent(null);
				GameObject.all.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
			o.destroyed = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object =>
			GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			components.Add(transform);
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent r in typeof(T).GetCustomAttributes<RequireComponent>(true))
				if (!components.Any(r.type.IsInstanceOfType)) Add((Component)Activator.CreateInstance(r.type));
			return (T)Add(new T());
		}

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			c.Wake();
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return new T[0];
			return components.OfType<T>().Concat(transform.Cast<Transform>().SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			MonoBehaviour[] before = GetComponentsInChildren<MonoBehaviour>(false);
			activeSelf = value;
			if (was == activeInHierarchy) return;
			// Deactivation stops the behaviours' coroutines but calls no OnDisable, unlike Unity.
			if (!value) Host.routines.RemoveAll(r => before.Contains(r.owner));
			else foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>(false)) b.Call("OnEnable");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);

		/// <summary>
		/// Awake runs here at once, even on an inactive object, unlike Unity, which waits for the
		/// object's first activation.
		/// </summary>
		internal void Wake()
		{
			Call("Awake");
			if (gameObject.activeInHierarchy) Call("OnEnable");
		}

		internal void Call(string method)
		{
			for (Type t = GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (m != null) { m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null); return; }
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		/// <summary>
		/// position is a world value stored per object, so moving a parent does not move its
		/// children, unlike Unity's Transform.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform>();

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Routine { owner = this, routine = routine });
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance(current, target);
			if (d <= maxDistanceDelta) return target;
			float k = maxDistanceDelta / d;
			return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
		}
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>Turns about the up axis only, as the map is seen from above.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// Only the turn about y is kept, unlike Unity, which also pitches toward y. For
			// example, forward (1,0,0) gives 90°, so y is sin 45° and w is cos 45°.
			double half = Math.Atan2(forward.x, forward.z) / 2;
			return new Quaternion(0, (float)Math.Sin(half), 0, (float)Math.Cos(half));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static int Max(int a, int b) => Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Reads the file at path, any extension, under Resources/ beside the program.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			// Any T other than TextAsset gives null here, unlike Unity, which loads other asset
			// types too.
			return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		/// <summary>Every clip played, in order, so a caller can see what was heard.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		/// <summary>
		/// isPlaying is never cleared, unlike Unity, where it turns false when a non-looping clip
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; played.Add(clip); }
		public void PlayOneShot(AudioClip c) => played.Add(c);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color;
	}

	public class Animator : Component { }

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class SerializeField : Attribute { }

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) => this.type = type;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public void SetNativeSize() { }
	}

	public class Text : Component
	{
		public string text;
	}
}
