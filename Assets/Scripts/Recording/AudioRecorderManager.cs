using UnityEngine;
using System;


/// <summary>
/// iOS recorder manager, the twin of AudioRecorderAndroidManager: the recorder's messages reach this
/// object by name and become the static events.
/// </summary>
public class AudioRecorderManager : MonoBehaviour
{
	// Event action
	public static event Action<string> audioRecorderDidFinish;
	public static event Action<string> audioRecorderFailed;


	void Awake()
	{
		// Set the game object name to the class name for easy access from iOS
		gameObject.name = this.GetType().ToString();
		// Kept across scene loads so native callbacks still find a receiver by name.
		DontDestroyOnLoad( this );
	}


	public void audioRecorderDidFinishRecording( string filePath )
	{
		// Fire the event if we have a listener
		if( audioRecorderDidFinish != null )
			audioRecorderDidFinish( filePath );
	}


	public void audioRecorderFailedRecording( string error )
	{
		// Fire the event if we have a listener
		if( audioRecorderFailed != null )
			audioRecorderFailed( error );
	}
}
