using UnityEngine;


public class AudioRecorderEventListener : MonoBehaviour
{

	void Start()
	{
		// Handlers only log the path or error; they stay subscribed until this listener is
		// destroyed.
		AudioRecorderManager.audioRecorderDidFinish += audioRecorderDidFinish;
		AudioRecorderManager.audioRecorderFailed += audioRecorderFailed;
	}


	void OnDestroy()
	{
		AudioRecorderManager.audioRecorderDidFinish -= audioRecorderDidFinish;
		AudioRecorderManager.audioRecorderFailed -= audioRecorderFailed;
	}


	public void audioRecorderDidFinish( string filePath )
	{
		Debug.Log( "audioRecorderDidFinish event: " + filePath );
	}


	public void audioRecorderFailed( string error )
	{
		Debug.Log( "audioRecorderFailed event: " + error );
	}

}
