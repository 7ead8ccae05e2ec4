// Stand-in for the Unity engine, not the engine itself: the host side, the player loop that the engine
// runs around the scripts. A start or a test builds objects, sets the settings, presses the mouse, runs
// frames and reads what the game did from log and draws. It renders nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static float deltaTime;
		public static int width, height;
		public static RuntimePlatform platform;
		/// <summary>The folder of this machine that stands for the device's /mnt/sdcard.</summary>
		public static string sdcard;
		public static string persistentDataPath;
		public static Camera mainCamera;

		/// <summary>What the game did, with the time: shown/hidden objects, animations, sounds, messages, levels, logs.</summary>
		public static readonly List<(float time, string text)> log = new List<(float, string)>();
		/// <summary>The textures OnGUI drew in the last frame.</summary>
		public static readonly List<(Rect rect, Texture texture)> draws = new List<(Rect, Texture)>();

		internal static double time;
		internal static Vector3 mouse;
		internal static bool down, up;
		internal static KeyCode key;
		internal static string level;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int frames;
		static Transform pressed;

		static Host()
		{
			Reset();
		}

		/// <summary>Destroys every object and sets every setting back to its default.</summary>
		public static void Reset()
		{
			foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) Kill(g);
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear(); kept.Clear();
			log.Clear(); draws.Clear();
			frames = 0; time = 0; deltaTime = 0.02f; width = 640; height = 960;
			platform = RuntimePlatform.Android; mainCamera = null; pressed = null; level = null;
			mouse = new Vector3(0, 0, 0); down = up = false; key = KeyCode.None;
			Application.loadedLevelName = null;
			iPhoneSettings.screenCanDarken = true;
			var root = Path.Combine(Path.GetTempPath(), "storybook-" + Environment.ProcessId);
			if (Directory.Exists(root)) Directory.Delete(root, true);
			sdcard = Directory.CreateDirectory(Path.Combine(root, "sdcard")).FullName;
			persistentDataPath = Directory.CreateDirectory(Path.Combine(root, "data")).FullName;
			com.prime31.AudioRecorderPlugin.reset();
		}

		/// <summary>Runs one frame: Start, Update, coroutines, OnGUI, OnMouseUp, destruction, level load.</summary>
		public static void Frame()
		{
			frames++;
			time += deltaTime;
			if (down && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mouse), out var hit, float.PositiveInfinity))
				pressed = hit.transform;
			foreach (var b in behaviours.ToList())
				if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (var b in behaviours.ToList())
				if (Runs(b) && b.started) Call(b, "Update");
			foreach (var c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.gameObject.live) c.done = true;
				else if (!c.done && c.frame != frames && time >= c.due - 1e-6) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			draws.Clear();
			foreach (var b in behaviours.ToList())
				if (Runs(b) && b.started) Call(b, "OnGUI");
			if (up && pressed != null)
			{
				if (pressed.gameObject.live)
					foreach (var b in pressed.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnMouseUp");
				pressed = null;
			}
			while (doomed.Count > 0)
			{
				var o = doomed[0];
				doomed.RemoveAt(0);
				Kill(o);
			}
			if (level != null)
			{
				foreach (var g in objects.Where(g => g.transform.parent == null && !kept.Contains(g)).ToList()) Kill(g);
				Application.loadedLevelName = level;
				Event("level " + level);
				level = null;
			}
			behaviours.RemoveAll(b => b.destroyed);
			down = up = false;
			key = KeyCode.None;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / deltaTime); i > 0; i--) Frame();
		}

		/// <summary>Presses the mouse at a screen point (pixels, y up) and runs that frame.</summary>
		public static void Press(float x, float y)
		{
			down = true;
			Move(x, y);
		}

		public static void Release(float x, float y)
		{
			up = true;
			Move(x, y);
		}

		public static void Move(float x, float y)
		{
			mouse = new Vector3(x, y, 0);
			Frame();
		}

		public static void Key(KeyCode pressedKey)
		{
			key = pressedKey;
			Frame();
		}

		public static int Count(string text)
		{
			return log.Count(e => e.text == text);
		}

		/// <summary>The time of the first entry with this text, or -1.</summary>
		public static float When(string text)
		{
			return log.Where(e => e.text == text).Select(e => e.time).DefaultIfEmpty(-1).First();
		}

		internal static void Event(string text, bool print = false)
		{
			log.Add(((float)time, text));
			if (print) Console.WriteLine($"{time,7:0.00} s  {text}");
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.gameObject.live && b.enabled;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			Call(b, "OnEnable");
		}

		/// <summary>
		/// Applies an activation change and sends Awake/OnEnable or OnDisable where liveness changed. An
		/// AudioSource with a clip plays when its object becomes live, as Unity's play-on-awake does.
		/// </summary>
		internal static void Activate(GameObject root, Action change)
		{
			var tree = root.tree.ToList();
			var was = tree.Where(g => g.live).ToList();
			change();
			foreach (var g in tree.Where(g => g.live != was.Contains(g)))
			{
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
					if (g.live) Wake(b);
					else Call(b, "OnDisable");
				foreach (var a in g.components.OfType<AudioSource>())
					if (g.live && a.clip != null) a.Play();
			}
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				var tree = g.tree.ToList();
				foreach (var x in tree.Where(x => x.live).ToList())
					foreach (var b in x.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnDisable");
				foreach (var b in tree.SelectMany(x => x.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList()) Call(b, "OnDestroy");
				g.transform.parent?.children.Remove(g.transform);
				foreach (var x in tree)
				{
					x.destroyed = true;
					x.components.ForEach(c => c.destroyed = true);
					objects.Remove(x);
				}
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour b && c.gameObject.live) Call(b, "OnDisable");
				if (c is MonoBehaviour w && w.awoken) Call(w, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static MethodInfo Method(Type type, string name, int parameters)
		{
			if (methods.TryGetValue((type, name, parameters), out var found)) return found;
			MethodInfo m = null;
			for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= parameters);
			return methods[(type, name, parameters)] = m;
		}

		static void Call(MonoBehaviour b, string name)
		{
			var m = Method(b.GetType(), name, 0);
			if (m != null && !b.destroyed) Invoke(b, m, new object[0]);
		}

		static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine) Run(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
			}
		}

		static void Fail(Exception e)
		{
			Event("exception " + e.GetType().Name + ": " + e.Message + e.StackTrace, true);
		}

		/// <summary>SendMessage: the method, of any visibility, with zero or one parameter, on each behaviour of a live object.</summary>
		internal static void Send(GameObject g, string name, bool hasValue, object value)
		{
			Event(g.name + " gets " + name + (hasValue ? " " + value : ""));
			bool received = false;
			if (g.live)
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
				{
					var m = Method(b.GetType(), name, 1);
					if (m == null) continue;
					received = true;
					Invoke(b, m, m.GetParameters().Length == 0 ? new object[0] : new[] { value });
				}
			if (!received) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			Step(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				c.done = !c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Fail(e);
				c.done = true;
			}
			c.frame = frames;
			c.due = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
		}
	}
}
