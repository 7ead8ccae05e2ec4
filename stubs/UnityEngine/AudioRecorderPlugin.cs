// Stand-in for the device's recorder plugin (the Java class com.prime31.AudioRecorderPlugin that the
// game reaches through AndroidJavaClass), not the plugin itself. There is no microphone here:
// stopRecording writes a silent WAV as long as the recording ran into the device folder (Host.sdcard)
// and tells the object named AudioRecorderAndroidManager through a message, as the plugin does.
using System.IO;
using UnityEngine;

namespace com.prime31
{
	public class AudioRecorderPlugin
	{
		const int Rate = 8000;
		static readonly AudioRecorderPlugin single = new AudioRecorderPlugin();
		string file;
		bool paused;
		float began, pausedAt, pausedFor;

		public static AudioRecorderPlugin instance()
		{
			return single;
		}

		internal static void reset()
		{
			single.file = null;
			single.paused = false;
		}

		public void startRecording(string filename)
		{
			file = filename;
			began = Time.time;
			pausedFor = 0;
			paused = false;
		}

		public void pause()
		{
			if (file == null || paused) return;
			paused = true;
			pausedAt = Time.time;
		}

		public void unPause()
		{
			if (!paused) return;
			paused = false;
			pausedFor += Time.time - pausedAt;
		}

		public int getMaxAmplitude()
		{
			return 0;
		}

		public void stopRecording()
		{
			var manager = GameObject.Find("AudioRecorderAndroidManager");
			if (file == null)
			{
				manager?.SendMessage("stopRecordingFailed", "not recording");
				return;
			}
			int bytes = (int)(((paused ? pausedAt : Time.time) - began - pausedFor) * Rate) * 2;
			using (var w = new BinaryWriter(File.Create(Path.Combine(Host.sdcard, file))))
			{
				w.Write("RIFF"u8); w.Write(36 + bytes); w.Write("WAVEfmt "u8); w.Write(16);
				w.Write((short)1); w.Write((short)1); w.Write(Rate); w.Write(Rate * 2); w.Write((short)2); w.Write((short)16);
				w.Write("data"u8); w.Write(bytes); w.Write(new byte[bytes]);
			}
			manager?.SendMessage("stopRecordingFinished", "/mnt/sdcard/" + file);
			file = null;
		}
	}
}
