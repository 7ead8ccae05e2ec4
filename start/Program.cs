// The start: does the engine's part for the opening page (scene_1) on the engine stand-in and no
// more. It builds the objects scene_1 holds for StoryControl, sets the play mode and the language as
// the title menu would, releases the mouse once in TOUCH, runs frames until a level is asked for or
// 20 s have passed, and prints each change it sees with the time.
using System;
using System.Collections.Generic;
using UnityEngine;

string[] modes = { "TOUCH", "AUTO" }, languages = { "KOR", "ENG", "JAP", "REC" };
if (args.Length != 2 || Array.IndexOf(modes, args[0]) < 0 || Array.IndexOf(languages, args[1]) < 0)
{
	Console.WriteLine("usage: dotnet run --project start -- TOUCH|AUTO KOR|ENG|JAP|REC");
	return 2;
}

GameObject Hidden(string name)
{
	var g = new GameObject(name);
	g.SetActive(false);
	return g;
}

Transform Caption(string name)
{
	var g = Hidden(name);
	g.AddComponent<AudioSource>().clip = new AudioClip { name = name };
	return g.transform;
}

var camera = new GameObject("Main Camera222");
camera.transform.position = new Vector3(0, 0, -10);
Host.mainCamera = camera.AddComponent<Camera>();
camera.AddComponent<playaudio>();
foreach (var name in new[] { "curtainL", "curtainR", "arrowR" })
	new GameObject(name).AddComponent<Animation>();
var story = new GameObject("StoryControl").AddComponent<StoryControl>();
story.say_1 = Caption("say_1");
story.say_1_eng = Caption("say_1_eng");
story.say_1_jap = Caption("say_1_jap");
story.touch = new GameObject("touch").AddComponent<GUITexture>();
story.btn1 = Hidden("btn1");
story.btn2 = Hidden("btn2");
story.btn3 = Hidden("btn3");
StoryControl.playMode = args[0];
StoryControl.languageMode = args[1];
Host.log.Clear();
Console.WriteLine($"scene_1 in {args[0]} {args[1]}");

int printed = 0;
var seen = new HashSet<string>();
bool released = false;
while (Time.time < 20 && Application.loadedLevelName == null)
{
	if (args[0] == "TOUCH" && !released && Time.time >= 1)
	{
		released = true;
		Console.WriteLine($"{Time.time + Host.deltaTime,7:0.00} s  mouse released");
		Host.Release(320, 480);
	}
	else
		Host.Frame();
	// Logs print themselves as they happen; the other changes print once each.
	for (; printed < Host.log.Count; printed++)
	{
		var (time, text) = Host.log[printed];
		if (!text.StartsWith("log ") && !text.StartsWith("error ") && !text.StartsWith("exception ") && seen.Add(text))
			Console.WriteLine($"{time,7:0.00} s  {text}");
	}
}
return 0;
