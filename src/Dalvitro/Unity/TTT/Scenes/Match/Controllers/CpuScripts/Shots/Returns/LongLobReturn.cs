/*
 * Builds a deep lob that uses no bounce value and null spinners. It picks a random landing spot,
 * or one pushed past the end when overshooting. It then turns the ground distance into a flight
 * time and solves for the launch velocity. GetVelocityVector must run before TargetPosition or the
 * follow-through velocity hold a value.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class LongLobReturn : ICpuReturnShot {

		private readonly bool     overshoot;
		/// <summary>
		/// Set only by GetVelocityVector, so it stays null until that call.
		/// </summary>
		private          Vector3? velocityVector;

		public LongLobReturn(bool overshoot) {
			this.overshoot = overshoot;
			Side = Sides.Any;
			Offensive = true;
		}

		public bool  Offensive { get; set; }
		public Sides Side      { get; set; }

		public Vector3? TargetPosition { get; private set; }

		public IShotFollowThrough GetFollowThrough() => new SimpleReturnFollowThrough(velocityVector);

		/// <summary>
		/// This shot supplies no bounce value and uses null spinners for both side spin and top
		/// spin.
		/// </summary>
		public float? BallBounce => null;

		public IBallSpinner GetSpin( Scenario scenario, Vector3 targetPos ) => new NullBallSpinner();

		public ITopSpinner GetTopSpin( int endMultiplier ) => new NullTopSpinner();

		public Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes,
			Scenario scenario ) {

			// Random deep landing spot on the opponent's half.
			TargetPosition = new Vector3(UnityEngine.Random.Range(-2.2f, 2.2f), 2.498f, UnityEngine.Random.Range(3f, 4.196f) * -scenario.EndMultiplier);
			if( overshoot ) {
				// 5.496 lies beyond the 4.496 baseline used elsewhere, so the lob goes long.
				TargetPosition = TargetPosition.Value.SetZ( 5.496f * -scenario.EndMultiplier );
			}
			// Ground distance / 16, clamped to 1..1.4 s. A 20-unit lob takes 1.25 s.
			var timeToTarget = ((scenario.BallPos.SetY( 0 ) - TargetPosition.Value.SetY( 0 )).magnitude / 16f).Collar( 1f, 1.4f );
			// The solver gives the launch velocity that reaches the target in the clamped time. It
			// is also kept for the follow-through.
			velocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( scenario.BallPos, TargetPosition.Value, timeToTarget );
			return velocityVector.Value;
		}

		/// <summary>
		/// The power field always shows 0 because this shot has no power setting.
		/// </summary>
		public override string ToString() =>
			"{0,-17}  p:{1,4:F1}  s:{2}  o:{3}".Fill( "Long Lob" + (overshoot ? " OS" : ""), 0, Side.ToString()[0],
				Offensive ? "Y" : "N" );
	}
}
