/*
 * Logs every recording failure and finish message that AudioRecorderAndroidManager raises through
 * its static events. It subscribes its three handlers when the component is enabled and
 * unsubscribes them when it is disabled.
 */
using UnityEngine;


public class AudioRecorderAndroidEventListener : MonoBehaviour
{

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable pairs each += with a -=. Re-enabling the
	/// component therefore does not stack duplicate handlers, and a disabled listener is not
	/// called.
	/// </summary>
	void OnEnable()
	{
		// Listen to all events for illustration purposes
		AudioRecorderAndroidManager.startRecordingFailedEvent += startRecordingFailedEvent;
		AudioRecorderAndroidManager.stopRecordingFailedEvent += stopRecordingFailedEvent;
		AudioRecorderAndroidManager.stopRecordingFinishedEvent += stopRecordingFinishedEvent;
		
	}
	
	
	void OnDisable()
	{
		// Remove all event handlers
		AudioRecorderAndroidManager.startRecordingFailedEvent -= startRecordingFailedEvent;
		AudioRecorderAndroidManager.stopRecordingFailedEvent -= stopRecordingFailedEvent;
		AudioRecorderAndroidManager.stopRecordingFinishedEvent -= stopRecordingFinishedEvent;
		
	}
	
	
	void startRecordingFailedEvent( string param )
	{
		Debug.Log( "startRecordingFailedEvent: " + param );
	}
	
	
	void stopRecordingFailedEvent( string param )
	{
		Debug.Log( "stopRecordingFailedEvent: " + param );
	}
	

	void stopRecordingFinishedEvent(string param)
	{
		Debug.Log("stopRecordingFinishedEvent: " + param);
	}
	
}
