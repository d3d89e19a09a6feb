// Stand-in for the Unity engine: Input, reporting what the host feeds through the player loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		private static readonly List<KeyCode> fedKeys = new List<KeyCode>();
		private static readonly List<KeyCode> keys = new List<KeyCode>();
		private static Vector2? fedTap;
		private static Touch[] current = new Touch[0];
		private static Vector2? releasing;
		private static bool buttonDown, buttonHeld, buttonUp;

		public static bool multiTouchEnabled { get; set; } = true;
		public static bool mousePresent { get { return false; } }
		public static Vector3 mousePosition { get; private set; }
		public static string inputString { get; private set; } = "";
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return current.ToArray(); } }

		public static Touch GetTouch(int index) { return current[index]; }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// Each fed key is down for just one frame here, so GetKeyDown answers exactly as GetKey
		/// does; in Unity, GetKey stays true for as long as a key is held.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		public static bool GetButton(string buttonName) { return IsPointer(buttonName) && buttonHeld; }
		public static bool GetButtonDown(string buttonName) { return IsPointer(buttonName) && buttonDown; }
		public static bool GetButtonUp(string buttonName) { return IsPointer(buttonName) && buttonUp; }

		/// <summary>
		/// Only "Fire1" is known here and any other name gives false, whereas Unity reads the
		/// configured buttons and throws for a name not set up.
		/// </summary>
		private static bool IsPointer(string buttonName) { return buttonName == "Fire1"; }

		internal static void Feed(KeyCode key) { fedKeys.Add(key); }

		internal static void Feed(Vector2 position) { fedTap = position; }

		internal static void BeginFrame()
		{
			keys.AddRange(fedKeys.Where(k => !TouchScreenKeyboard.Take(k)));
			fedKeys.Clear();
			inputString = new string(keys.Select(Character).Where(c => c != '\0').ToArray());
			if (fedTap.HasValue)
			{
				// A tap: pressed during this frame, released during the next.
				Vector2 at = fedTap.Value;
				fedTap = null;
				current = new[] { new Touch { position = at, phase = TouchPhase.Began } };
				mousePosition = at;
				buttonDown = buttonHeld = true;
				releasing = at;
			}
			else if (releasing.HasValue)
			{
				current = new[] { new Touch { position = releasing.Value, phase = TouchPhase.Ended } };
				buttonUp = true;
				releasing = null;
			}
		}

		internal static void EndFrame()
		{
			keys.Clear();
			inputString = "";
			if (!buttonDown) current = new Touch[0];
			buttonDown = buttonHeld = buttonUp = false;
		}

		private static char Character(KeyCode key)
		{
			if (key >= KeyCode.A && key <= KeyCode.Z || key >= KeyCode.Alpha0 && key <= KeyCode.Alpha9 || key == KeyCode.Space) return (char)key;
			if (key == KeyCode.Return) return '\n';
			if (key == KeyCode.Backspace) return '\b';
			return '\0';
		}
	}
}
