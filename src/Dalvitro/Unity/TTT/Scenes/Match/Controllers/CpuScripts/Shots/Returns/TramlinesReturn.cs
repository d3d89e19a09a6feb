/*
 * Builds a fast return aimed close to the sideline on the ball's side of the table and deep on the
 * far half. GetVelocityVector picks the target and divides the ground distance by a speed scaled
 * from power to get the flight time. It then solves for the launch velocity and keeps it for the
 * follow-through. No spin or bounce value is supplied.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class TramlinesReturn : ICpuReturnShot
	{
		/// <summary>
		/// Fixed from power at construction, so every call on one instance uses the same speed.
		/// </summary>
		private readonly float speed;
		private          Vector3? velocityVector;

		public TramlinesReturn( float power )
		{
			Side      = Sides.Any;
			Offensive = true;
			speed = power.UnitScaleToRange( 10f, 20f );
		}

		public float? BallBounce => null;
		public bool   Offensive { get; set; }
		public Sides  Side      { get; set; }
		public Vector3? TargetPosition { get; private set; }
		public IShotFollowThrough GetFollowThrough() => new SimpleReturnFollowThrough( velocityVector );
		public IBallSpinner GetSpin( Scenario scenario, Vector3 targetPos ) => new NullBallSpinner();
		public ITopSpinner GetTopSpin( int endMultiplier ) => null;

		public Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario )
		{
			// Lands 2.58..2.7 out on the ball's side. When ball.x is 0 its sign may be 0 and the
			// shot goes down the centre.
			var targetX = UnityEngine.Random.Range( 2.58f, 2.7f ) * ball.x.Sign();
			// Depth runs from 4 to 4.496, with its sign taken from the negated EndMultiplier.
			TargetPosition = new Vector3( targetX
				, 2.498f
				, UnityEngine.Random.Range( 4f, 4.496f ) * -scenario.EndMultiplier );
			// Power 0..1 maps speed to 10..20. A 15-unit flight at speed 15 takes 1 s.
			var timeToTarget = ( scenario.BallPos.SetY( 0 ) - TargetPosition.Value.SetY( 0 ) ).magnitude / speed;
			// The resulting velocity is stored so that GetFollowThrough can pass it on. Before
			// this runs, that value is null.
			velocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( scenario.BallPos, TargetPosition.Value,
				timeToTarget );
			return velocityVector.Value;
		}

		/// <summary>
		/// The p field is always 0 in this string.
		/// </summary>
		public override string ToString()
			=> "{0,-17}  p:{1,4:F1}  s:{2}  o:{3}".Fill( "TramlinesReturn", 0, Side.ToString()[0], Offensive ? "Y" : "N" );
	}
}
