/*
 * Maps a number from 1 to 20 to one of twenty numbered WAV files and builds a file URL for it per
 * platform. On Android the URL goes to a coroutine loader whose success callback puts the loaded
 * clip on this object's AudioSource and plays it. On iPhone the URL is built from the persistent
 * data path and logged. The AudioSource must exist before a clip is assigned, which both the
 * RequireComponent attribute and Start guard.
 */
using UnityEngine;

/// <summary>
/// Makes Unity attach an AudioSource when this component is added, so the audio property used in
/// the callbacks has a target.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class playaudio : MonoBehaviour {

    /// <summary>
    /// The number passed to Play or AndroidPlay picks one of these names, so 1 selects filename1
    /// and 20 selects filename20.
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


    // Use this for initialization
    void Start () {


        //adding AudioSource component to gameObject, for AudioClip to attach to
        if (audio == null) {
            // Runs only when no AudioSource was found, adding one so later clip assignment and
            // Play calls have a component to work on.
            this.gameObject.AddComponent<AudioSource> ();
        }

    }
	
	// Update is called once per frame
	void Update () {

    
	}

    /// <summary>
    /// Selects the platform branch; on any platform other than Android or iPhone the call does
    /// nothing.
    /// </summary>
    void Play(int num)
    {

        // Android delegates to AndroidPlay, which builds its own path and also starts loading and
        // playback.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidPlay(num);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {

            // Stays empty when num is outside 1 to 20, because no branch below matches.
            string path = string.Empty;

            if (num == 1)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename1;
            }
            else if (num == 2)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename2;
            }
            else if (num == 3)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename3;
            }
            else if (num == 4)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename4;
            }
            else if (num == 5)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename5;
            }
            else if (num == 6)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename6;
            }
            else if (num == 7)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename7;
            }
            else if (num == 8)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename8;
            }
            else if (num == 9)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename9;
            }
            else if (num == 10)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename10;
            }
            else if (num == 11)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename11;
            }
            else if (num == 12)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename12;
            }
            else if (num == 13)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename13;
            }
            else if (num == 14)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename14;
            }
            else if (num == 15)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename15;
            }
            else if (num == 16)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename16;
            }
            else if (num == 17)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename17;
            }
            else if (num == 18)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename18;
            }
            else if (num == 19)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename19;
            }
            else if (num == 20)
            {
                path = "file://" + Application.persistentDataPath + "/" + filename20;
            }



           

            // Logs the URL; an empty value here means num matched no file.
            Debug.Log("file : " + path);

        }
    }


    /// <summary>
    /// Builds a fixed sdcard URL for the chosen file and starts an asynchronous load whose
    /// callbacks run after this method has returned.
    /// </summary>
    void AndroidPlay(int num){

        // An out-of-range num leaves this empty, and the empty string is still logged and passed
        // to the loader.
        string path = string.Empty;

        if(num ==1)
        {
            path = "file:///mnt/sdcard/"+filename1;
        }
        else if(num ==2)
        {
            path = "file:///mnt/sdcard/"+filename2;
        }
        else if(num ==3)
        {
            path = "file:///mnt/sdcard/"+filename3;
        }
        else if(num ==4)
        {
            path = "file:///mnt/sdcard/"+filename4;
        }
        else if(num ==5)
        {
            path = "file:///mnt/sdcard/"+filename5;
        }
        else if(num ==6)
        {
            path = "file:///mnt/sdcard/"+filename6;
        }
        else if(num ==7)
        {
            path = "file:///mnt/sdcard/"+filename7;
        }
        else if(num ==8)
        {
            path = "file:///mnt/sdcard/"+filename8;
        }
        else if(num ==9)
        {
            path = "file:///mnt/sdcard/"+filename9;
        }
        else if(num ==10)
        {
            path = "file:///mnt/sdcard/"+filename10;
        }
        else if(num ==11)
        {
            path = "file:///mnt/sdcard/"+filename11;
        }
        else if(num ==12)
        {
            path = "file:///mnt/sdcard/"+filename12;
        }
        else if(num ==13)
        {
            path = "file:///mnt/sdcard/"+filename13;
        }
        else if(num ==14)
        {
            path = "file:///mnt/sdcard/"+filename14;
        }
        else if(num ==15)
        {
            path = "file:///mnt/sdcard/"+filename15;
        }
        else if(num ==16)
        {
            path = "file:///mnt/sdcard/"+filename16;
        }
        else if(num ==17)
        {
            path = "file:///mnt/sdcard/"+filename17;
        }
        else if(num ==18)
        {
            path = "file:///mnt/sdcard/"+filename18;
        }
        else if(num ==19)
        {
            path = "file:///mnt/sdcard/"+filename19;
        }
        else if(num ==20)
        {
            path = "file:///mnt/sdcard/"+filename20;
        }





        Debug.Log("file : " + path);

        // A load failure is written with Debug.Log, not the LogError used by the public onError
        // method below.
        System.Action<string> onError = error =>
        {
            Debug.Log(error);
        };
        // The loaded clip replaces whatever clip the AudioSource held, and playback starts from it
        // at once.
        System.Action<AudioClip> onSuccess = clip =>
        {
            //set clip
            audio.clip = clip;
            audio.Play();
        };

        // The loader is started as a coroutine on this MonoBehaviour, so it stops if this
        // component's GameObject is destroyed or deactivated before loading ends. It reports
        // through the two local delegates above, not through the same-named public methods.
        StartCoroutine(AudioRecorderAndroid.loadAudioFileAtPath(path, onError, onSuccess));


    }
	
	/// <summary>
	/// Reports a load failure as an error-level log, with a fixed prefix before the message it is
	/// given.
	/// </summary>
	public void onError (string error) {
		Debug.LogError("error loading audio file: " + error);
	}

	/// <summary>
	/// Does the same as the onSuccess delegate in AndroidPlay, replacing the AudioSource's clip and
	/// playing it immediately.
	/// </summary>
	public void onSuccess (AudioClip clip) {

        //set clip
        audio.clip = clip;
        audio.Play();
	}
}
