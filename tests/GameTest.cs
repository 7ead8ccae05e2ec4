using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Resets the host before each test and builds what a scene holds: the camera "Main Camera222" with
/// playaudio, and the objects a script finds by name or holds in its fields.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>The screen point over the world origin, seen by the camera at z -10.</summary>
	protected const float X = 320, Y = 480;

	readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	protected GameTest()
	{
		Scene("TOUCH", "KOR");
	}

	/// <summary>No script threw during the test.</summary>
	public void Dispose()
	{
		NoFaults();
	}

	protected void Scene(string play, string language)
	{
		if (made.Count > 0) NoFaults();
		Host.Reset();
		made.Clear();
		StoryControl.playMode = play;
		StoryControl.languageMode = language;
		StoryControl.sceneNum = 1;
		var camera = Make("Main Camera222");
		camera.transform.position = new Vector3(0, 0, -10);
		Host.mainCamera = camera.AddComponent<Camera>();
		camera.AddComponent<playaudio>();
	}

	/// <summary>An object with an Animation, a Renderer and an AudioSource whose clip bears its name; hiding it is not logged.</summary>
	protected GameObject Make(string name, bool shown = true)
	{
		var g = new GameObject(name);
		g.AddComponent<Animation>();
		g.AddComponent<Renderer>();
		g.AddComponent<AudioSource>().clip = new AudioClip { name = name };
		g.SetActive(shown);
		if (!shown) Host.log.RemoveAt(Host.log.Count - 1);
		return made[name] = g;
	}

	protected void MakeAll(params string[] names)
	{
		foreach (var name in names) Make(name);
	}

	/// <summary>The object made under this name, or a new hidden one.</summary>
	protected GameObject Obj(string name)
	{
		return made.TryGetValue(name, out var g) ? g : Make(name, false);
	}

	protected T Add<T>(string name, bool shown = true) where T : MonoBehaviour
	{
		return (T)Add(typeof(T).Name, name, shown);
	}

	/// <summary>Adds the script to the object of that name and fills its empty public fields as its scene would.</summary>
	protected MonoBehaviour Add(string type, string name, bool shown = true)
	{
		var g = made.TryGetValue(name, out var old) ? old : Make(name, shown);
		var add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(typeof(StoryControl).Assembly.GetType(type));
		var b = (MonoBehaviour)add.Invoke(g, null);
		foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(b) != null) continue;
			var t = f.FieldType;
			object value = t == typeof(GameObject) ? Obj(f.Name)
				: t == typeof(Transform) ? Obj(f.Name).transform
				: t == typeof(GUITexture) ? Obj(f.Name).GetComponent<GUITexture>() ?? Obj(f.Name).AddComponent<GUITexture>()
				: t == typeof(Camera) ? Camera.main
				: t == typeof(AudioClip) ? new AudioClip { name = f.Name }
				: t == typeof(Texture2D) ? new Texture2D { name = f.Name }
				: t == typeof(string) ? f.Name : (object)null;
			if (value != null) f.SetValue(b, value);
		}
		return b;
	}

	/// <summary>Gives the object a collider, at depth z.</summary>
	protected static void Collide(Component c, float z = 0)
	{
		c.gameObject.AddComponent<BoxCollider>();
		var p = c.transform.position;
		c.transform.position = new Vector3(p.x, p.y, z);
	}

	protected static void Run(float seconds)
	{
		Host.Run(seconds);
		NoFaults();
	}

	protected static void Tap(float x = X, float y = Y)
	{
		Host.Press(x, y);
		Host.Release(x, y);
		NoFaults();
	}

	protected static void NoFaults()
	{
		Assert.DoesNotContain(Host.log, e => e.text.StartsWith("exception"));
	}

	/// <summary>The entry was first logged at this time, within a few frames.</summary>
	protected static void At(string text, float time)
	{
		float when = Host.When(text);
		Assert.True(Math.Abs(when - time) < 0.07, $"\"{text}\" at {when} s, not {time} s");
	}

	protected static int Count(string text)
	{
		return Host.Count(text);
	}

	protected static string Texture(Component c)
	{
		return c.renderer.material.mainTexture?.name;
	}
}
