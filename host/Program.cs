// The start: plays the engine's part. It puts the named scene script on a new GameObject, runs the
// player loop, follows Application.LoadLevel by the game's Levels, and feeds Input from standard
// input: a line "tap X Y" taps the screen there, "pause" and "resume" put the game in the background
// and back as the phone does, any other line names a KeyCode to press.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Threading;
using Dalvitro.Unity.TTT;
using UnityEngine;

internal static class Program
{
	private static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("usage: Host SCENE [FRAMES]   (SCENE: MainMenu, Match, Multiplayer, Unsupported, AndroidPlay, Harnesses, UiHarnesses, AndroidClosedShopKDDI)");
			return 2;
		}
		int frames = args.Length > 1 ? int.Parse(args[1]) : -1;
		// As the engine does, an exception on another thread is logged and the program goes on.
		ExceptionHandling.SetUnhandledExceptionHandler(e => { UnityEngine.Debug.LogException(e); return true; });
		if (!Load(args[0]))
		{
			return 1;
		}
		var typed = new ConcurrentQueue<string>();
		new Thread(() => { string line; while ((line = Console.In.ReadLine()) != null) typed.Enqueue(line); }) { IsBackground = true }.Start();
		for (int frame = 0; frames < 0 || frame < frames; frame++)
		{
			while (typed.TryDequeue(out string line))
			{
				Feed(line.Trim());
			}
			PlayerLoop.RunFrame(1f / 60f);
			if (PlayerLoop.QuitRequested)
			{
				break;
			}
			int level = PlayerLoop.TakeLevel();
			if (level >= 0)
			{
				PlayerLoop.UnloadScene();
				if (!Load(((Levels)level).ToString()))
				{
					return 1;
				}
			}
			if (frames < 0)
			{
				Thread.Sleep(16);
			}
		}
		return 0;
	}

	private static bool Load(string scene)
	{
		Type script = typeof(Levels).Assembly.GetType(scene);
		if (script == null || !typeof(MonoBehaviour).IsAssignableFrom(script))
		{
			Console.Error.WriteLine($"The scene script {scene} is not in the build.");
			return false;
		}
		Console.WriteLine($"Scene {scene}");
		new GameObject(scene, script);
		return true;
	}

	private static void Feed(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 3 && words[0] == "tap")
		{
			PlayerLoop.FeedTouch(new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)));
		}
		else if (line == "pause" || line == "resume")
		{
			PlayerLoop.SendApplicationPause(line == "pause");
		}
		else if (Enum.TryParse(line, true, out KeyCode key))
		{
			PlayerLoop.FeedKey(key);
		}
		else if (line.Length > 0)
		{
			Console.Error.WriteLine($"Not a tap or a key: {line}");
		}
	}
}
