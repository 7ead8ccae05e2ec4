using UnityEngine;


public class AudioRecorderEventListener : MonoBehaviour
{

	void Start()
	{
		// Handlers only log the path or error; they stay subscribed for the life of the static
		// events.
		AudioRecorderManager.audioRecorderDidFinish += audioRecorderDidFinish;
		AudioRecorderManager.audioRecorderFailed += audioRecorderFailed;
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
