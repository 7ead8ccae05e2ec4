using UnityEngine;
using System;


public class AudioRecorderAndroidManager : MonoBehaviour
{
	// Event action
	public static event Action<string> startRecordingFailedEvent;
	public static event Action<string> stopRecordingFailedEvent;
	public static event Action<string> stopRecordingFinishedEvent;


	void Awake()
	{
		// Set the game object name to the class name for easy access from Android
		gameObject.name = this.GetType().ToString();
		// Kept across scene loads so native callbacks still find a receiver by name.
		DontDestroyOnLoad( this );
	}
	
	
	public void startRecordingFailed( string param )
	{
		// Fire the event if we have a listener
		if( startRecordingFailedEvent != null )
			startRecordingFailedEvent(param);
	}
	
	
	public void stopRecordingFailed( string error )
	{
		// Fire the event if we have a listener
		if( stopRecordingFailedEvent != null )
			stopRecordingFailedEvent(error);
	}


	public void stopRecordingFinished(string file)
	{
		// Fire the event if we have a listener
		if( stopRecordingFinishedEvent != null )
			stopRecordingFinishedEvent("file://"+file);
	}
}
