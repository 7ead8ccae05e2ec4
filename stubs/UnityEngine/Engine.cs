// Stand-in for the Unity engine, not the engine itself: the engine's static services, values and
// attributes, with only the members the game's scripts use. They read and write the host side (Host.cs).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only two platforms exist in this enum, where Unity's has many more.
	/// </summary>
	public enum RuntimePlatform { IPhonePlayer, Android }

	public enum KeyCode { None, Escape }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		internal float this[int i] => i == 0 ? x : i == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			// A zero direction divides by zero here and gives NaN components, whereas Unity
			// normalizes it to a zero vector.
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			this.origin = origin;
			this.direction = direction * (1 / length);
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Cos(float f) => (float)Math.Cos(f);
	}

	public static class Time
	{
		public static float time => (float)Host.time;
		public static float deltaTime => Host.deltaTime;
	}

	public static class Screen
	{
		public static int width => Host.width;
		public static int height => Host.height;
	}

	public static class Input
	{
		public static Vector3 mousePosition => Host.mouse;
		public static bool GetMouseButtonDown(int button) => button == 0 && Host.down;
		public static bool GetMouseButtonUp(int button) => button == 0 && Host.up;
		public static bool GetKeyDown(KeyCode key) => key == Host.key;
	}

	public static class Application
	{
		public static RuntimePlatform platform => Host.platform;
		public static string persistentDataPath => Host.persistentDataPath;
		public static string loadedLevelName { get; internal set; }

		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Host.level = name;
		}

		public static void Quit()
		{
			// Only records the call and the loop keeps running, whereas Unity's player quits.
			Host.Event("quit");
		}

		public static void OpenURL(string url)
		{
			Host.Event("url " + url);
		}
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Event("log " + message, true);
		}

		public static void LogError(object message)
		{
			Host.Event("error " + message, true);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest live BoxCollider, centred on its transform, that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			float best = distance;
			foreach (var g in Host.objects.Where(g => g.live))
			{
				var box = g.GetComponent<BoxCollider>();
				if (box == null) continue;
				// near starts at 0, so a ray that begins inside a box hits it at distance 0,
				// whereas Unity's Raycast misses colliders that contain the ray's origin.
				float near = 0, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					float lo = g.transform.position[i] - box.size[i] / 2, hi = lo + box.size[i];
					if (Math.Abs(d) < 1e-9f)
					{
						if (o < lo || o > hi) near = float.PositiveInfinity;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < best)
				{
					best = near;
					hitInfo.transform = g.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			Host.draws.Add((position, image));
		}

		public static void Label(Rect position, Texture image)
		{
			Host.draws.Add((position, image));
		}
	}

	public static class Resources
	{
		/// <summary>A texture named after the file of that name in the Resources folder beside the game.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists(folder) && Directory.EnumerateFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == path);
			// Any type but Texture2D gives null here, whereas Unity loads an asset of whichever
			// type is asked for.
			return found && systemTypeInstance == typeof(Texture2D) ? new Texture2D { name = path } : null;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double due;
		internal int frame;
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
