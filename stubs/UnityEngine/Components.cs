// Stand-in for the Unity engine, not the engine itself: the built-in components and assets the game's
// scripts use. Nothing is drawn or heard; what they are asked to do is kept in Host.log.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public int renderQueue { get; set; }
	}

	public class Renderer : Component
	{
		Material[] shared;

		public Material material => materials[0];
		public Material[] materials => shared ?? (shared = new[] { new Material() });
	}

	public class Animation : Component
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			Host.Event(gameObject.name + " animates " + animation);
			return true;
		}

		public void Stop()
		{
			if (playing == null) return;
			playing = null;
			Host.Event(gameObject.name + " animation stopped");
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Event(gameObject.name + " plays " + clip?.name);
		}

		public void Pause()
		{
			if (!isPlaying) return;
			isPlaying = false;
			Host.Event(gameObject.name + " paused");
		}

		public void Stop()
		{
			if (!isPlaying) return;
			isPlaying = false;
			Host.Event(gameObject.name + " stopped");
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Host.Event("sound " + clip?.name);
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public class GUITexture : Component
	{
		public Texture texture { get; set; }
		/// <summary>Pixels, placed from transform.position in viewport units.</summary>
		public Rect pixelInset { get; set; }

		public bool HitTest(Vector3 screenPosition)
		{
			float x = transform.position.x * Screen.width + pixelInset.x, y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x < x + pixelInset.width && screenPosition.y >= y && screenPosition.y < y + pixelInset.height;
		}
	}

	/// <summary>Perspective, looking along +z, 60 degrees of vertical field of view, no rotation.</summary>
	public class Camera : Component
	{
		static readonly float tan = (float)Math.Tan(Math.PI / 6);

		public static Camera main => Host.mainCamera == null ? null : Host.mainCamera;

		Vector3 Offset(Vector3 screen, float distance)
		{
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((screen.x / Screen.width * 2 - 1) * tan * aspect * distance, (screen.y / Screen.height * 2 - 1) * tan * distance, distance);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position, Offset(position, 1));
		}

		/// <summary>position.z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + Offset(position, position.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}
}
