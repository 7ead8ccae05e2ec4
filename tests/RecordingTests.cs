/*
 * Tests the voice recorder, which is driven by messages sent by name: Rec, Stop, Play, the
 * progress toggles and AudioStop. Recorder builds the manager, listener and recorder objects and
 * runs one frame before any message. The number passed to Rec or Play picks the file
 * Duck_AudioFile<n>.wav under Host.sdcard. Stop grades the recording by its length, and REC
 * language mode plays a page's recording through Main Camera222. Other tests cover how the
 * platform recorder messages become logged events, and the link that opens a URL.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Voice recording, recorded narration and the recorder's callbacks, and the web link.</summary>
public class RecordingTests : GameTest
{
	RecordAudio Recorder()
	{
		MakeAll("great", "good", "bad", "script");
		Add<AudioRecorderAndroidManager>("manager");
		Add<AudioRecorderAndroidEventListener>("listener");
		var recorder = Add<RecordAudio>("recorder");
		// Runs one frame so the components start before messages are sent.
		Host.Frame();
		return recorder;
	}

	[Fact]
	public void ARecordingIsGradedSavedAndPlayedBack()
	{
		var recorder = Recorder().gameObject;
		// Shows the wait image first. recordStart reaches the script between 0.18 and 0.24
		// seconds.
		recorder.SendMessage("Rec", 5);
		Assert.True(Obj("waitImg").active);
		Run(0.18f);
		Assert.Equal(0, Count("script gets recordStart"));
		Run(0.06f);
		Assert.Equal(1, Count("script gets recordStart"));
		Assert.False(Obj("waitImg").active);
		Assert.True(Obj("recordImg").active);
		Assert.Equal(new[] { "progressBarEmpty (510, 190, 40, 600)", "progressBarGood (514, 786, 32, -540)", "progressBarFull (518, 786, 24, -0.4)" },
			Host.draws.ConvertAll(d => $"{d.texture.name} ({d.rect.x}, {d.rect.y}, {d.rect.width}, {d.rect.height:0.#})"));
		Run(1.1f);
		Assert.False(Obj("recordImg").active);
		Run(25.9f);
		recorder.SendMessage("Stop");
		Assert.Equal(1, Count("great animates go_1"));
		Assert.Equal(1, Count("log stopRecordingFinishedEvent: file:///mnt/sdcard/Duck_AudioFile5.wav"));
		Assert.True(File.Exists(Path.Combine(Host.sdcard, "Duck_AudioFile5.wav")));
		recorder.SendMessage("Play", 5);
		Run(0.1f);
		Assert.Equal(1, Count("recorder plays Duck_AudioFile5"));
		Assert.Equal(27, recorder.audio.clip.length, 1);
		recorder.SendMessage("progressOff");
		Host.Frame();
		Assert.Empty(Host.draws);
		recorder.SendMessage("progressOn");
		Host.Frame();
		Assert.Single(Host.draws);
		recorder.SendMessage("AudioStop");
		Assert.False(recorder.audio.isPlaying);
	}

	[Theory]
	[InlineData(65, "great")]
	[InlineData(64, "great")]
	[InlineData(63, "good")]
	[InlineData(67, "good")]
	[InlineData(58, "good")]
	[InlineData(57, "bad")]
	[InlineData(73, "bad")]
	public void StopGradesHowFarTheRecordingIsFromItsTarget(int frames, string grade)
	{
		// Each frame lasts 0.25 seconds, so frames × 0.25 is the recorded length. For example, 64
		// frames is 16 seconds and grades great, while 57 frames is 14.25 seconds and grades bad.
		Host.deltaTime = 0.25f;
		var recorder = Recorder().gameObject;
		recorder.SendMessage("Rec", 1);
		for (int i = 0; i < frames; i++) Host.Frame();
		recorder.SendMessage("Stop");
		Assert.Equal(1, Count(grade + " animates go_1"));
		// Only one grade animation plays per Stop.
		Assert.Single(Host.log.FindAll(e => e.text.EndsWith("animates go_1")));
	}

	[Fact]
	public void TheRecordingTimesOutAt29Point2SecondsAndAMissingFileIsReported()
	{
		var recorder = Recorder().gameObject;
		recorder.SendMessage("Rec", 20);
		// No timeOver arrives by 29.3 seconds. The first arrives at 29.44, and it is counted 5 to
		// 15 times by 29.6.
		Run(29.3f);
		Assert.Equal(0, Count("script gets timeOver"));
		Run(0.3f);
		At("script gets timeOver", 29.44f);
		Assert.InRange(Count("script gets timeOver"), 5, 15);
		// Slot 7 was never recorded, so Play logs the failed open and stays silent.
		recorder.SendMessage("Play", 7);
		Run(0.1f);
		Assert.Equal(1, Count("log Couldn't open file /mnt/sdcard/Duck_AudioFile7.wav"));
		Assert.False(recorder.audio.isPlaying);
	}

	[Fact]
	public void RecModePlaysThePagesRecordingThroughTheCamera()
	{
		var recorder = Recorder().gameObject;
		recorder.SendMessage("Rec", 3);
		Run(2.2f);
		recorder.SendMessage("Stop");
		// REC mode plays the recording for page 3, which is about 2 seconds long. Page 6 has no
		// recording, so it logs a failed open.
		StoryControl.languageMode = "REC";
		Add<story__3>("page3");
		Add<story__6>("page6");
		Run(1.2f);
		Assert.Equal(1, Count("Main Camera222 plays Duck_AudioFile3"));
		Assert.Equal(2, Obj("Main Camera222").audio.clip.length, 1);
		Assert.Equal(1, Count("log Couldn't open file /mnt/sdcard/Duck_AudioFile6.wav"));

		Scene("TOUCH", "REC");
		// On iPhone the file path is built from persistentDataPath, and the camera does not play.
		Host.platform = RuntimePlatform.IPhonePlayer;
		Add<story__3>("page3");
		Run(1.2f);
		Assert.Equal(1, Count("log file : file://" + Host.persistentDataPath + "/Duck_AudioFile3.wav"));
		Assert.False(Obj("Main Camera222").audio.isPlaying);
	}

	[Fact]
	public void TheRecordersMessagesBecomeEventsThatOnlyEnabledListenersLog()
	{
		Add<AudioRecorderAndroidManager>("any");
		Add<AudioRecorderManager>("other");
		var listener = Add<AudioRecorderAndroidEventListener>("listener");
		Add<AudioRecorderEventListener>("iosListener");
		Host.Frame();
		// The managers are found by these names, not through the objects added under the names any
		// and other.
		var android = GameObject.Find("AudioRecorderAndroidManager");
		var ios = GameObject.Find("AudioRecorderManager");
		android.SendMessage("startRecordingFailed", "busy");
		android.SendMessage("stopRecordingFailed", "full");
		android.SendMessage("stopRecordingFinished", "/mnt/sdcard/a.wav");
		ios.SendMessage("audioRecorderDidFinishRecording", "/data/a.wav");
		ios.SendMessage("audioRecorderFailedRecording", "denied");
		foreach (var line in new[] { "startRecordingFailedEvent: busy", "stopRecordingFailedEvent: full", "stopRecordingFinishedEvent: file:///mnt/sdcard/a.wav",
			"audioRecorderDidFinish event: /data/a.wav", "audioRecorderFailed event: denied" })
			Assert.Equal(1, Count("log " + line));
		// A disabled listener logs nothing.
		listener.gameObject.SetActive(false);
		android.SendMessage("startRecordingFailed", "again");
		Assert.Equal(0, Count("log startRecordingFailedEvent: again"));
		// After the level load the managers survive but the listener is gone, so later messages
		// log nothing.
		Application.LoadLevel("scene_2");
		Host.Frame();
		Assert.True(android != null && ios != null && listener == null);
		ios.SendMessage("audioRecorderFailedRecording", "after load");
		Assert.Equal(0, Count("log audioRecorderFailed event: after load"));
	}

	[Fact]
	public void AReleaseAfterAPressOnTheLinkOpensItsURL()
	{
		var link = Add<OpenURL>("link");
		link.m_URL = "http://localhost/storybook";
		Collide(link);
		// The press decides. A press off the link followed by a release on it opens nothing, while
		// a press on it followed by a release elsewhere opens the URL.
		Host.Press(X + 200, Y);
		Host.Release(X, Y);
		Assert.Equal(0, Count("url http://localhost/storybook"));
		Host.Press(X, Y);
		Host.Release(X + 200, Y);
		Assert.Equal(1, Count("url http://localhost/storybook"));
	}
}
