// Stand-in for the Unity engine, not the engine itself: objects, components and behaviours with only
// the members the game's scripts use. Host.cs runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and behaviours keep their state in plain fields and lists, and Host runs
	/// their callbacks. MonoBehaviour.enabled is a plain field, so switching it sends no OnEnable
	/// or OnDisable, whereas Unity calls those when it changes.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Host.doomed.Add(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) Host.kept.Add(go);
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && IsNull(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		/// <summary>Live: not destroyed, active, and every parent active.</summary>
		internal bool live => !destroyed && self && (transform.parent == null || transform.parent.gameObject.live);

		internal IEnumerable<GameObject> tree => new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.tree));

		public bool active
		{
			get { return live; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			Host.Activate(this, () => Set(this, value));
		}

		public void SetActiveRecursively(bool state)
		{
			Host.Activate(this, () => { foreach (var g in tree.ToList()) Set(g, state); });
		}

		static void Set(GameObject g, bool value)
		{
			if (g.self == value) return;
			g.self = value;
			Host.Event(g.name + (value ? " shown" : " hidden"));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Host.behaviours.Add(b);
				if (live) Host.Wake(b);
			}
			return c;
		}

		public void SendMessage(string methodName)
		{
			Host.Send(this, methodName, false, null);
		}

		public void SendMessage(string methodName, object value)
		{
			Host.Send(this, methodName, true, value);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g.name == name && g.live);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.guiTexture;

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 eulerAngles { get; set; }

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				var world = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = world;
			}
		}

		/// <summary>Parents carry no rotation or scale here, so world = parent's world + local.</summary>
		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public void Translate(Vector3 translation)
		{
			position += translation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public bool enabled = true;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.Run(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
