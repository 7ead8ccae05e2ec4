using UnityEngine;
using System.Collections;


public class AudioRecorderAndroid
{
	private static AndroidJavaObject _plugin;


	#region Public Interface
	
	/// <summary>
	/// Resolves the plugin instance once. Off Android _plugin stays null, so every call below must
	/// keep its platform check.
	/// </summary>
	static AudioRecorderAndroid()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		// Get the plugin class instance
		using( var pluginClass = new AndroidJavaClass( "com.prime31.AudioRecorderPlugin" ) )
			_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" );
	}
	
	
	//Start to recording audio on device local storage
	public static void startRecording(string filename)
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		_plugin.Call( "startRecording",  filename);
	}
	
	//Stop recording audio
	public static void stopRecording()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		_plugin.Call( "stopRecording" );
	}

	public static void pause()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		_plugin.Call( "pause" );
	}
	
	public static void unPause()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		_plugin.Call( "unPause" );
	}

	public static int getMaxAmplitude()
	{
		if( Application.platform != RuntimePlatform.Android )
			return 0;
		
		// Off Android this returns 0 instead of reaching the plugin.
		return _plugin.Call<int>( "getMaxAmplitude" );
	}
	
	
	
	/// <summary>
	/// inspects the device for an audio file at the specified path and then loads it via WWW into an AudioClip and calls the supplied callback
	/// </summary>
	/// <param name="file">The file path of the audio file(wav,aiff,mp3,ogg)</param>
	/// <param name="onSuccess">On success, an AudioClip containing the audio will be passed to this callback.</param>
	/// <param name="onFailure">On failure, an error message will be passed to this callback.</param>
	public static IEnumerator loadAudioFileAtPath( string file, System.Action<string> onFailure, System.Action<AudioClip> onSuccess )
	{
		
		WWW www = new WWW( file );
		yield return www;
		
		if( www.error != null )
		{
			if( onFailure != null )
				onFailure( www.error );
		}

		// Checked only when there was no error, so a failed load calls onFailure alone.
		else if( www.audioClip )
		{
			if( onSuccess != null )
				onSuccess( www.GetAudioClip( false ) );
		}
		
		// clean up the www object
		www.Dispose();
	}
	
	#endregion

}
