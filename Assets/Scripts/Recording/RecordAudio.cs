/*
 * Runs a timed voice-recording round for one of twenty numbered clips. Rec shows the wait image
 * and arms a standby. Update counts about 0.2 s, then calls RecStart, which starts native
 * recording under that clip's file name and sets the clip's target length. While recording, Update
 * advances progress each frame and OnGUI draws the elapsed and target bars. Stop grades how close
 * the elapsed time was to the target, then ends recording. Play loads the saved file from a fixed
 * sdcard URL and plays it through this object's AudioSource. The methods coordinate only through
 * the shared flags and timers below.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(AudioSource))]

public class RecordAudio : MonoBehaviour {
	
	/// <summary>
	/// RecStart passes these bare names to the Android recorder, and Play appends them to a fixed
	/// sdcard URL, so both must use the same number-to-name mapping.
	/// </summary>
	private const string filename1 = "Duck_AudioFile1.wav";
	private const string filename2 = "Duck_AudioFile2.wav";
	private const string filename3 = "Duck_AudioFile3.wav";
	private const string filename4 = "Duck_AudioFile4.wav";
	private const string filename5 = "Duck_AudioFile5.wav";
	private const string filename6 = "Duck_AudioFile6.wav";
	private const string filename7 = "Duck_AudioFile7.wav";
	private const string filename8 = "Duck_AudioFile8.wav";
	private const string filename9 = "Duck_AudioFile9.wav";
	private const string filename10 = "Duck_AudioFile10.wav";
	private const string filename11 = "Duck_AudioFile11.wav";
	private const string filename12 = "Duck_AudioFile12.wav";
	private const string filename13 = "Duck_AudioFile13.wav";
	private const string filename14 = "Duck_AudioFile14.wav";
	private const string filename15 = "Duck_AudioFile15.wav";
	private const string filename16 = "Duck_AudioFile16.wav";
	private const string filename17 = "Duck_AudioFile17.wav";
	private const string filename18 = "Duck_AudioFile18.wav";
	private const string filename19 = "Duck_AudioFile19.wav";
	private const string filename20 = "Duck_AudioFile20.wav";

	/// <summary>
	/// Good is drawn at the clip's target height and Full grows with elapsed time; Empty is the
	/// background behind both.
	/// </summary>
	public Texture2D progressBarGood;
	public Texture2D progressBarFull;
	public Texture2D progressBarEmpty;
	public GUITexture waitImg;
	public GUITexture recordImg;
	/// <summary>
	/// Start replaces any inspector value with the object named "script", which receives the
	/// recordStart and timeOver messages.
	/// </summary>
	public GameObject audioPlayScript;


	/// <summary>
	/// Start sets these to the screen size. OnGUI divides them by 320 and 480 to scale a fixed
	/// reference layout.
	/// </summary>
	private float BOX_X = 500;
	private float BOX_Y = 500;
	private int voiceNum;
	private float waitTime = 0;
	private float progress = 0;
	/// <summary>
	/// Target length in tenths of a second, because Stop divides it by 10 before comparing it with
	/// seconds. Example: 160 means a 16 s target.
	/// </summary>
	private float progressTime = 0;
	private bool recordWait = false;
	private bool recordStart = false;
	private bool recordError = false;
	/// <summary>
	/// Gates all bar drawing in OnGUI; progressOff and progressOn toggle it.
	/// </summary>
	private bool progressOF = true;

	
	void Start() {
		audioPlayScript = GameObject.Find("script"); 
		

		//Image scaling
		BOX_X = Screen.width;
		BOX_Y = Screen.height;

		// Fallback so the audio property used by Play and AudioStop has a source even without the
		// RequireComponent setup.
		if(gameObject.audio == null) {
			gameObject.AddComponent<AudioSource>();
		}
	}


	void Update() {
		//Recording start standby
		if (recordWait == true) {
			// Standby lasts until about 0.2 s of frame time has accumulated, then recording begins
			// and the standby is cleared.
			if (waitTime < 0.2f) {
				waitTime += Time.deltaTime;
			} else {
				RecStart();
				waitTime = 0;
				recordWait = false;
			}
		}
		//Recording progress toward
		if (recordStart == true) {
			// At 29.2 s progress stops growing. From then on, timeOver is sent on every frame
			// until Stop clears recordStart.
			if(progress < 29.2f) { //30초 녹음 간격
				if (progress > 1) {
					// The record indicator is hidden once the first second has elapsed.
					recordImg.active = false;
				}
				progress += Time.deltaTime;
			} else {
				audioPlayScript.SendMessage("timeOver");
			}
		}
	}

	
	void OnGUI() {
		if (progressOF == true) {
			// Example: on a 640x960 screen the factors are 2, so the empty bar sits at (510, 190)
			// and is 40 by 600.
			GUI.DrawTexture(new Rect((BOX_X / 320) * 255, (BOX_Y / 480) * (95), BOX_X / 320 * 20, (BOX_Y / 480) * 300), progressBarEmpty);
			if (recordStart == true)
			{
				// A negative height draws upward from the bar's bottom edge. The target bar is
				// therefore progressTime reference pixels tall.
				GUI.DrawTexture(new Rect((BOX_X / 320) * 257, (BOX_Y / 480) * (393), BOX_X / 320 * 16, -((BOX_Y / 480) * (progressTime))), progressBarGood);
				// This bar grows 10 reference pixels per second. It reaches the target bar's top
				// when 10*progress equals progressTime.
				GUI.DrawTexture(new Rect((BOX_X / 320) * 259, (BOX_Y / 480) * (393), BOX_X / 320 * 12, -((BOX_Y / 480) * (10*progress))), progressBarFull);
			}
		}

	}

	/// <summary>
	/// Stores the clip number and arms the standby counted in Update.
	/// </summary>
	private void Rec(int num){ //Recording standby
		waitImg.active = true;
		voiceNum = num;
		recordWait = true;

	}
	
	private void RecStart() { //Recording start(파일넘버에 따른 분할 녹음)
		// A voiceNum outside 1 to 20 matches no branch. No recording starts and progressTime keeps
		// its previous value, but the flags below are still set.
		if (voiceNum == 1)
		{
			AudioRecorderAndroid.startRecording(filename1);
			progressTime = 160;
		}
		if (voiceNum == 2)
		{
			AudioRecorderAndroid.startRecording(filename2);
			progressTime = 150	;
		}
		if (voiceNum == 3)
		{
				AudioRecorderAndroid.startRecording(filename3);
				progressTime = 160	;
		}
		if (voiceNum == 4)
		{
				AudioRecorderAndroid.startRecording(filename4);
				progressTime = 210	;
		}
		if (voiceNum == 5)
		{
				AudioRecorderAndroid.startRecording(filename5);
				progressTime = 270	;
		}
		if (voiceNum == 6)
		{
				AudioRecorderAndroid.startRecording(filename6);
				progressTime = 140	;
		}
		if (voiceNum == 7)
		{
				AudioRecorderAndroid.startRecording(filename7);
				progressTime = 180	;
		}
		if (voiceNum == 8)
		{
				AudioRecorderAndroid.startRecording(filename8);
				progressTime = 120	;
		}
		if (voiceNum == 9)
		{
				AudioRecorderAndroid.startRecording(filename9);
				progressTime = 140	;
		}
		if (voiceNum == 10)
		{
				AudioRecorderAndroid.startRecording(filename10);
				progressTime = 220	;
		}
		if (voiceNum == 11)
		{
				AudioRecorderAndroid.startRecording(filename11);
				// C# has no octal literals, so 050 is 50, a 5 s target.
				progressTime = 050	;
		}
		if (voiceNum == 12)
		{
				AudioRecorderAndroid.startRecording(filename12);
				progressTime = 210	;
		}
		if (voiceNum == 13)
		{
				AudioRecorderAndroid.startRecording(filename13);
				progressTime = 170	;
		}
		if (voiceNum == 14)
		{
				AudioRecorderAndroid.startRecording(filename14);
				progressTime = 110	;
		}
		if (voiceNum == 15)
		{
				AudioRecorderAndroid.startRecording(filename15);
				progressTime = 270	;
		}
		if (voiceNum == 16)
		{
				AudioRecorderAndroid.startRecording(filename16);
				progressTime = 170	;
		}
		if (voiceNum == 17)
		{
				AudioRecorderAndroid.startRecording(filename17);
				progressTime = 250	;
		}
		if (voiceNum == 18)
		{
				AudioRecorderAndroid.startRecording(filename18);
				progressTime = 120	;
		}
		if (voiceNum == 19)
		{
				AudioRecorderAndroid.startRecording(filename19);
				progressTime = 160	;
		}
		if (voiceNum == 20)
		{
				AudioRecorderAndroid.startRecording(filename20);
				progressTime = 270	;
		}




		// Shared by every clip number: swap the indicators, begin progress counting and notify the
		// script object.
		waitImg.active = false;
		recordImg.active = true;
			recordStart = true;
		audioPlayScript.SendMessage("recordStart");
	}
	
	/// <summary>
	/// Example with progressTime 160: stopping at progress 15.3 gives 0.7, which is good; stopping
	/// at 16.2 gives -0.2, which is great.
	/// </summary>
	private void Stop() { //Recording stop
		//Score
		float gradeTemp = (progressTime/10) - progress;
		// Under 0.5 s off either way is great and under 2 s is good; 2 s or more is bad.
		if ((gradeTemp < 0.5 && gradeTemp >= 0)|| (gradeTemp > -0.5 && gradeTemp < 0)) {
			GameObject.Find("great").animation.Play("go_1");
		}else if ((gradeTemp < 2 && gradeTemp >= 0.5)|| (gradeTemp > -2 && gradeTemp <= -0.5)) {
			GameObject.Find("good").animation.Play("go_1");
		}else {
			GameObject.Find("bad").animation.Play("go_1");
		}

		// Progress is reset only after gradeTemp has read it; reordering these lines would grade
		// every recording against zero elapsed time.
		recordStart = false;
		progress = 0;
		AudioRecorderAndroid.stopRecording();
		
	}
	
	private void Play(int num) { //Playback of the audio file
		// A num outside 1 to 20 leaves this empty, and the empty path is still handed to the
		// loader.
		string Soundpath = string.Empty;
		
		if (num == 1)
		{
			Soundpath = "file:///mnt/sdcard/"+filename1;
		}
		if (num == 2)
		{
			Soundpath = "file:///mnt/sdcard/"+filename2;
		}
		if (num == 3)
		{
			Soundpath = "file:///mnt/sdcard/"+filename3;
		}
		if (num == 4)
		{
			Soundpath = "file:///mnt/sdcard/"+filename4;
		}
		if (num == 5)
		{
			Soundpath = "file:///mnt/sdcard/"+filename5;
		}
		if (num == 6)
		{
			Soundpath = "file:///mnt/sdcard/"+filename6;
		}
		if (num == 7)
		{
			Soundpath = "file:///mnt/sdcard/"+filename7;
		}
		if (num == 8)
		{
			Soundpath = "file:///mnt/sdcard/"+filename8;
		}
		if (num == 9)
		{
			Soundpath = "file:///mnt/sdcard/"+filename9;
		}
		if (num == 10)
		{
			Soundpath = "file:///mnt/sdcard/"+filename10;
		}
		if (num == 11)
		{
			Soundpath = "file:///mnt/sdcard/"+filename11;
		}
		if (num == 12)
		{
			Soundpath = "file:///mnt/sdcard/"+filename12;
		}
		if (num == 13)
		{
			Soundpath = "file:///mnt/sdcard/"+filename13;
		}
		if (num == 14)
		{
			Soundpath = "file:///mnt/sdcard/"+filename14;
		}
		if (num == 15)
		{
			Soundpath = "file:///mnt/sdcard/"+filename15;
		}
		if (num == 16)
		{
			Soundpath = "file:///mnt/sdcard/"+filename16;
		}
		if (num == 17)
		{
			Soundpath = "file:///mnt/sdcard/"+filename17;
		}
		if (num == 18)
		{
			Soundpath = "file:///mnt/sdcard/"+filename18;
		}
		if (num == 19)
		{
			Soundpath = "file:///mnt/sdcard/"+filename19;
		}
		if (num == 20)
		{
			Soundpath = "file:///mnt/sdcard/"+filename20;
		}

		Debug.Log("file : " + Soundpath);
		// Play passes these local delegates to the loader, not the public methods of the same
		// names further down.
		Action<string> onError = delegate( string error )
		{
			Debug.Log( error );
		};
		
		// define the clip handler which is called when the audio is successfully read into an AudioClip
		Action<AudioClip> onSuccess = delegate( AudioClip clip )
		{
			audio.clip = clip;
			audio.Play();
		};
		// The load runs as a coroutine on this component, so playback starts in a later frame once
		// the file has been read.
		StartCoroutine( AudioRecorderAndroid.loadAudioFileAtPath( Soundpath, onError, onSuccess ) );
	}

	//Audio file load error handling
	public void onError(string error) {
		Debug.LogError( "error loading audio file: " + error );
	}

	public void onSuccess(AudioClip clip) {
		audio.clip = clip;
		audio.Play();
	}
	//UI off
	void progressOff() {
		progressOF = false;
	}
	//UI on
	void progressOn() {
		progressOF = true;
	}

	void AudioStop() {
		// Stops playback of the clip Play loaded; recording is unaffected.
		audio.Stop();
	}
}
