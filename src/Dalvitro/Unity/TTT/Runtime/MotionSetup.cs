/*
 * Holds the settings for one motion: a start position, an end position, arc settings and shake
 * settings, each in its own nested class. Every value is passed to a constructor and stored
 * through a private setter, so nothing can change it after construction. No member here checks any
 * value or moves anything.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class MotionSetup {
		private MotionSetup.StartPoint startPoint;
		private MotionSetup.EndPoint endPoint;
		private MotionSetup.ArcSettings arc;
		private MotionSetup.ShakeSettings shake;
		/// <summary>
		/// References are stored as given with no null check, so Start, End, Arc or Shake can be
		/// null.
		/// </summary>
		public MotionSetup(MotionSetup.StartPoint start, MotionSetup.EndPoint end, MotionSetup.ArcSettings arcSettings, MotionSetup.ShakeSettings shakeSettings) {
			Start = start;
			End = end;
			Arc = arcSettings;
			Shake = shakeSettings;
		}
		/// <summary>
		/// Strength is a Vector3, so it holds one value per axis. Duration and Delay are stored
		/// unchecked, so negative or zero values pass through.
		/// </summary>
		public sealed class ShakeSettings {
			private Vector3 strength;
			private float duration;
			private float delay;
			public ShakeSettings(Vector3 strength, float duration, float delay) {
				Strength = strength;
				Duration = duration;
				Delay = delay;
			}
			public Vector3 Strength {
				get { return strength; }
				private set { strength = value; }
			}
			public float Duration {
				get { return duration; }
				private set { duration = value; }
			}
			public float Delay {
				get { return delay; }
				private set { delay = value; }
			}
		}

		/// <summary>
		/// Offset, Height, Duration and Delay are kept whether Enabled is true or false. Nothing in
		/// this class reads Enabled.
		/// </summary>
		public sealed class ArcSettings {
			private Vector3 offset;
			private float height;
			private float duration;
			private float delay;
			private bool enabled;
			public ArcSettings(Vector3 offset, float height, float duration, float delay, bool enabled) {
				Offset = offset;
				Height = height;
				Duration = duration;
				Delay = delay;
				Enabled = enabled;
			}
			public Vector3 Offset {
				get { return offset; }
				private set { offset = value; }
			}
			public float Height {
				get { return height; }
				private set { height = value; }
			}
			public float Duration {
				get { return duration; }
				private set { duration = value; }
			}
			public float Delay {
				get { return delay; }
				private set { delay = value; }
			}
			public bool Enabled {
				get { return enabled; }
				private set { enabled = value; }
			}
		}

		/// <summary>
		/// StartPoint and EndPoint are separate types, so passing them to the MotionSetup
		/// constructor in swapped order does not compile.
		/// </summary>
		public sealed class StartPoint {
			private Vector3 position;
			public StartPoint(Vector3 position) {
				Position = position;
			}
			public Vector3 Position {
				get { return position; }
				private set { position = value; }
			}
		}

		/// <summary>
		/// EndPoint stores a single Vector3, which is a struct, so later edits to the caller's
		/// variable do not reach it.
		/// </summary>
		public sealed class EndPoint {
			private Vector3 position;
			public EndPoint(Vector3 position) {
				Position = position;
			}
			public Vector3 Position {
				get { return position; }
				private set { position = value; }
			}
		}

		/// <summary>
		/// Only the constructor assigns these private setters.
		/// </summary>
		public MotionSetup.StartPoint Start {
			get { return startPoint; }
			private set { startPoint = value; }
		}

		public MotionSetup.EndPoint End {
			get { return endPoint; }
			private set { endPoint = value; }
		}

		public MotionSetup.ArcSettings Arc {
			get { return arc; }
			private set { arc = value; }
		}

		public MotionSetup.ShakeSettings Shake {
			get { return shake; }
			private set { shake = value; }
		}
	}
}
