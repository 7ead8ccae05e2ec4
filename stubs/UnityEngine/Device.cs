// Stand-in for the Unity engine, not the engine itself: WWW and the Android bridge. A file:// URL is
// read from this machine, the device's /mnt/sdcard being the folder Host.sdcard names. The bridge
// reaches the stand-ins of the Java classes the game names (AudioRecorderPlugin.cs); any other class
// name throws, as on a device without it.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		readonly AudioClip clip;

		public WWW(string url)
		{
			if (!url.StartsWith("file://"))
			{
				error = "Unsupported URL: " + url;
				return;
			}
			string path = url.Substring("file://".Length);
			string local = path.StartsWith("/mnt/sdcard/") ? Path.Combine(Host.sdcard, path.Substring("/mnt/sdcard/".Length)) : path;
			if (!File.Exists(local)) error = "Couldn't open file " + path;
			else if ((clip = Wav(File.ReadAllBytes(local), Path.GetFileNameWithoutExtension(local))) == null) error = "Unsupported audio file " + path;
		}

		public string error { get; }
		public AudioClip audioClip => clip;

		public AudioClip GetAudioClip(bool threeD)
		{
			return clip;
		}

		public void Dispose()
		{
		}

		/// <summary>A clip as long as the data chunk of a RIFF/WAVE file, or null for anything else.</summary>
		static AudioClip Wav(byte[] d, string name)
		{
			if (d.Length < 12 || Encoding.ASCII.GetString(d, 0, 4) != "RIFF" || Encoding.ASCII.GetString(d, 8, 4) != "WAVE") return null;
			int rate = 0, block = 0;
			for (int i = 12, size; i + 8 <= d.Length; i += 8 + size + (size & 1))
			{
				string id = Encoding.ASCII.GetString(d, i, 4);
				size = BitConverter.ToInt32(d, i + 4);
				if (id == "fmt ")
				{
					rate = BitConverter.ToInt32(d, i + 12);
					block = BitConverter.ToInt16(d, i + 20);
				}
				else if (id == "data" && rate > 0 && block > 0)
					return new AudioClip { name = name, length = (float)size / block / rate };
			}
			return null;
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal object target;

		public void Call(string methodName, params object[] args)
		{
			Invoke(target.GetType(), target, methodName, args);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)Invoke(target.GetType(), target, methodName, args);
		}

		public void Dispose()
		{
		}

		internal static object Invoke(Type type, object target, string methodName, object[] args)
		{
			var m = type.GetMethod(methodName) ?? throw new InvalidOperationException("java.lang.NoSuchMethodError: " + methodName);
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass(string className)
		{
			type = typeof(AndroidJavaClass).Assembly.GetType(className) ?? throw new InvalidOperationException("java.lang.ClassNotFoundException: " + className);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			object result = Invoke(type, null, methodName, args);
			return (ReturnType)(typeof(ReturnType) == typeof(AndroidJavaObject) ? new AndroidJavaObject { target = result } : result);
		}
	}
}
