/*
 * Holds a frozen picture of a match scene: the ball and camera positions plus the pose of each
 * player. Each nested class takes all its values in its constructor and has only private setters,
 * so a snapshot does not change once built. Player1 is typed as the human player and Player2 as
 * the CPU player.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public class Snapshot
	{
		public Snapshot(BallSnapshot ball, CameraSnapshot camera, HumanPlayerSnapshot player1, CpuPlayerSnapshot player2)
		{
			Ball = ball;
			Camera = camera;
			Player1 = player1;
			Player2 = player2;
		}

		public BallSnapshot Ball { get; private set; }
		public CameraSnapshot Camera { get; private set; }
		public HumanPlayerSnapshot Player1 { get; private set; }
		public CpuPlayerSnapshot Player2 { get; private set; }

		public class CpuPlayerSnapshot
		{
			public CpuPlayerSnapshot(Vector3 position, float zRotation, float innerLocalYRotation)
			{
				Position = position;
				ZRotation = zRotation;
				InnerLocalYRotation = innerLocalYRotation;
			}

			public Vector3 Position { get; private set; }
			public float ZRotation { get; private set; }
			public float InnerLocalYRotation { get; private set; }
		}

		/// <summary>
		/// Unlike the CPU snapshot, this one also carries an inner local X rotation and a
		/// visibility flag.
		/// </summary>
		public class HumanPlayerSnapshot
		{
			public HumanPlayerSnapshot(Vector3 position, float zRotation, float innerLocalXRotation, float innerLocalYRotation, bool visible)
			{
				Position = position;
				ZRotation = zRotation;
				InnerLocalXRotation = innerLocalXRotation;
				InnerLocalYRotation = innerLocalYRotation;
				Visible = visible;
			}

			public Vector3 Position { get; private set; }
			public float ZRotation { get; private set; }
			public float InnerLocalXRotation { get; private set; }
			public float InnerLocalYRotation { get; private set; }
			public bool Visible { get; private set; }
		}

		public class BallSnapshot
		{
			public BallSnapshot(Vector3 position)
			{
				Position = position;
			}

			public Vector3 Position { get; private set; }
		}

		public class CameraSnapshot
		{
			public CameraSnapshot(Vector3 position)
			{
				Position = position;
			}

			public Vector3 Position { get; private set; }
		}
	}
}
