// Stand-in for the Unity engine (namespace UnityEngine): a plain replacement, not a rebuild, holding only
// the members the scripts in src/ call, plus Engine, the part the engine itself runs: scenes in build
// order, frames, coroutines, delayed destroys and trigger messages. What a player would see or hear and no
// object's state shows is written as one line to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; public int frame; }

		static readonly List<(string name, Action layout)> scenes = new();
		static readonly List<Routine> routines = new();
		static readonly List<(Object target, float due)> destroys = new();
		static int requested = -1, frame;
		internal static float now;
		internal static int loaded;
		/// <summary>The loaded scene's objects, inactive ones included. Objects outside it are prefabs.</summary>
		public static readonly List<GameObject> objects = new();
		public static bool quit;

		public static void Say(FormattableString line) => Console.WriteLine(FormattableString.Invariant(line));

		/// <summary>Registers a scene in build order, with the method that lays out its objects.</summary>
		public static void AddScene(string name, Action layout) => scenes.Add((name, layout));

		internal static void Request(string name) => requested = scenes.FindIndex(s => s.name == name);
		internal static void Request(int index) => requested = index;

		/// <summary>Loads a scene at once: the old objects go, the new ones are laid out and started.</summary>
		public static void Load(string name) => Load(scenes.FindIndex(s => s.name == name));

		static void Load(int index)
		{
			foreach (var o in objects.ToArray()) Remove(o);
			routines.Clear();
			destroys.Clear();
			requested = -1;
			loaded = index;
			Say($"scene loaded: {scenes[index].name}");
			scenes[index].layout();
			StartAll();
		}

		/// <summary>One frame: Start, Update, coroutines, due destroys, then a requested scene swap.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			StartAll();
			foreach (var b in Behaviours())
				if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
			foreach (var r in routines.ToArray())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && now >= r.resumeAt - 1e-4f && !Step(r)) routines.Remove(r);
			foreach (var d in destroys.Where(d => d.due <= now + 1e-4f).ToArray())
			{
				destroys.Remove(d);
				Remove(d.target);
			}
			if (requested >= 0) Load(requested);
		}

		/// <summary>What physics does when a collider enters or leaves the trigger on target.</summary>
		public static void Trigger(GameObject target, string message, Collider other)
		{
			foreach (var b in target.GetComponents<MonoBehaviour>()) Send(b, message, other);
		}

		/// <summary>Calls a message method, private ones too, as the engine does; a failure is logged and play goes on.</summary>
		public static void Send(MonoBehaviour b, string message, params object[] args)
		{
			try { b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args); }
			catch (TargetInvocationException e) { Say($"{b.GetType().Name}.{message} on {b.name} failed: {e.InnerException.Message}"); }
		}

		static MonoBehaviour[] Behaviours() => objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();

		static void StartAll()
		{
			foreach (var b in Behaviours())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Send(b, "Start");
				}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			r.frame = frame;
			try { if (!r.body.MoveNext()) return false; }
			catch (Exception e) { Say($"coroutine of {r.owner.GetType().Name} failed: {e.Message}"); return false; }
			r.resumeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		internal static void Destroy(Object target, float delay) => destroys.Add((target, now + delay));

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			objects.Remove(g);
			foreach (var child in objects.Where(x => ReferenceEquals(x.transform.parent, g.transform)).ToArray()) Remove(child);
			foreach (var part in g.components) part.destroyed = true;
		}
	}

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>A destroyed object is false and equal to null.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		/// <summary>Clones the original's object and its components into the loaded scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			// Only the object's own components are copied, not its child objects as Unity copies
			// them. Each copy is shallow: its fields still point at the original's objects, where
			// Unity points references inside the copied hierarchy at the copies.
			foreach (var part in source.components.Skip(1))
			{
				var clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) b.started = false;
				copy.components.Add(clone);
			}
			return original is Component c ? copy.components[source.components.IndexOf(c)] : copy;
		}

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

		public static Object FindObjectOfType(Type type) =>
			Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>
		/// Unity calls Awake, and OnEnable on an enabled component, as soon as it is added to an
		/// active object. This stub never calls Awake, and Start waits for the next frame or scene
		/// load.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		/// <summary>
		/// Returns nothing here, while Unity returns a Coroutine that StopCoroutine accepts.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
	}

	/// <summary>Position and rotation are world values; moving a parent does not move its children.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		public void SetParent(Transform parent) => this.parent = parent;
		public void Rotate(Vector3 eulers) => rotation.eulerAngles += eulers;
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	/// <summary>Held as Euler angles, which is all the scripts use.</summary>
	public record struct Quaternion(Vector3 eulerAngles)
	{
		public static Quaternion identity => default;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(x, y, z));
		public override string ToString() => eulerAngles.ToString();
	}

	public class Material : Object { }
	public class AudioClip : Object { }
	public class Renderer : Component { public Material material; }
	public class Rigidbody : Component { public bool isKinematic; }
	public class Collider : Component { }
	public class Light : Behaviour { public float intensity = 1; }

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => Engine.Say($"{name} plays {clip?.name} at {volumeScale}");
	}

	public static class AudioListener
	{
		static float level = 1;
		public static float volume { get => level; set { level = value; Engine.Say($"listener volume {value}"); } }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		static float scale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeScale { get => scale; set { scale = value; Engine.Say($"time scale {value}"); } }
	}

	public static class Random
	{
		static readonly System.Random source = new();
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say($"{message}");
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;
		/// <summary>The swap happens after the current frame ends.</summary>
		public static void LoadLevel(string name) => Engine.Request(name);
		public static void LoadLevel(int index) => Engine.Request(index);
		public static void OpenURL(string url) => Engine.Say($"url opened: {url}");

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Say($"quit");
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { }
}
