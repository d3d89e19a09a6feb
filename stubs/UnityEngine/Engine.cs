// Stand-in for the Unity engine: Debug, Application, Screen, PlayerPrefs, SystemInfo, Resources and the like.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
		WindowsEditor = 7, IPhonePlayer = 8, Android = 11, MetroPlayerX86 = 18, MetroPlayerX64 = 19, MetroPlayerARM = 20, WP8Player = 21
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
	}

	public static class Application
	{
		private static string dataPath;

		/// <summary>
		/// Always Android, unlike Unity, which reports the platform that is running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Always reachable by local network, unlike Unity, which reports the device's connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
				{
					// Comes from TTT_DATA or a folder beside the program, unlike Unity's
					// per-application folder on the device.
					dataPath = Environment.GetEnvironmentVariable("TTT_DATA");
					if (string.IsNullOrEmpty(dataPath)) dataPath = Path.Combine(AppContext.BaseDirectory, "persistent");
					Directory.CreateDirectory(dataPath);
				}
				return dataPath;
			}
		}

		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

		public static void LoadLevel(int index) { PlayerLoop.PendingLevel = index; }

		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		public static void Quit() { PlayerLoop.QuitRequested = true; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes, unlike Unity, which reports the actual screen.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 320f; } }
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
					AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string value) ? value : defaultValue; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static void Save()
		{
			if (values != null) File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Mostly fixed values, unlike Unity, which reads them from the device.
		/// </summary>
		public static int systemMemorySize { get { return 2048; } }
		public static int graphicsMemorySize { get { return 512; } }
		public static int graphicsShaderLevel { get { return 30; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceModel { get { return "Stand-in device"; } }
	}

	public static class QualitySettings
	{
		public static int antiAliasing { get; set; }
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public class AsyncOperation : YieldInstruction { }

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			// A placeholder is made for any path, where Unity returns null for a path with no
			// asset.
			string name = path.Substring(path.LastIndexOf('/') + 1);
			Object placeholder;
			if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject))
				placeholder = Models.Shape(GameObject.Blank(name, false));
			else if (typeof(Component).IsAssignableFrom(systemTypeInstance))
				placeholder = new GameObject(name, false).AddComponent(systemTypeInstance);
			else
			{
				placeholder = (Object)Activator.CreateInstance(systemTypeInstance, true);
				placeholder.name = name;
				// A blank mesh keeps the extent of a unit cube, so what is sized from it can be touched.
				if (placeholder is Mesh mesh) mesh.bounds = new Bounds(Vector3.zero, Vector3.one);
				// As the engine's loader leaves them, a blank asset's serialised arrays are empty, not null.
				foreach (System.Reflection.FieldInfo field in systemTypeInstance.GetFields())
					if (field.FieldType.IsArray && field.GetValue(placeholder) == null)
						field.SetValue(placeholder, Array.CreateInstance(field.FieldType.GetElementType(), 0));
			}
			return placeholder;
		}

		/// <summary>
		/// Always empty, unlike Unity, which returns every asset of the type under the path.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			return GameObject.Live.Cast<Object>().Concat(GameObject.Live.SelectMany(g => g.components))
				.Where(o => !o.destroyed && type.IsInstanceOfType(o)).ToArray();
		}

		public static void UnloadAsset(Object assetToUnload) { }

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public struct LayerMask
	{
		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] : ""; }
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }

		// The built-in layers, then the project's user layers from slot 8, as listed in Layers.txt
		// beside the program.
		private static readonly string[] names = Enumerable.Range(0, 32).Select(i => i == 0 ? "Default" : i == 1 ? "TransparentFX" : i == 2 ? "Ignore Raycast" : i == 4 ? "Water" : i == 5 ? "UI" : "").ToArray();

		static LayerMask()
		{
			var file = Path.Combine(AppContext.BaseDirectory, "Layers.txt");
			if (!File.Exists(file)) return;
			var user = File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0).Take(24).ToArray();
			Array.Copy(user, 0, names, 8, user.Length);
		}
	}

	// The keyboard last opened takes the keys typed while it is active, as a phone's keyboard takes them from the game.
	public sealed class TouchScreenKeyboard
	{
		private static TouchScreenKeyboard opened;

		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get; private set; }
		public bool wasCanceled { get; private set; }

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			return opened = new TouchScreenKeyboard { text = text, active = true };
		}

		internal static bool Take(KeyCode key)
		{
			TouchScreenKeyboard keyboard = opened;
			if (keyboard == null || !keyboard.active) return false;
			if (key == KeyCode.Escape) keyboard.wasCanceled = true;
			else if (key == KeyCode.Return) keyboard.done = true;
			else if (key == KeyCode.Backspace) keyboard.text = string.IsNullOrEmpty(keyboard.text) ? "" : keyboard.text.Substring(0, keyboard.text.Length - 1);
			else if (key >= KeyCode.A && key <= KeyCode.Z || key >= KeyCode.Alpha0 && key <= KeyCode.Alpha9 || key == KeyCode.Space) keyboard.text += (char)key;
			else return false;
			keyboard.active = !keyboard.done && !keyboard.wasCanceled;
			return true;
		}
	}

	public enum TouchScreenKeyboardType { Default }

	public static class Profiler
	{
		public static uint usedHeapSize { get { return Profiling.Profiler.usedHeapSize; } }
	}
}

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static uint usedHeapSize { get { return (uint)Math.Min(GC.GetTotalMemory(false), uint.MaxValue); } }
	}
}
