/*
 * Builds an offensive CPU return that arcs the ball to a random point just above table height at a
 * z of 0, with no spin or top spin. The factory passes power through on each Create call.
 * GetVelocityVector must run before GetFollowThrough, because the follow-through reuses the
 * velocity it stores.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class NetTwatReturnFactory : ICpuReturnShotFactory {

		private readonly float power;
		public NetTwatReturnFactory(float power) {
			this.power = power;
		}

		public ICpuReturnShot Create() => new NetTwatReturn( power );
	}

	public class NetTwatReturn : ICpuReturnShot
	{
		private readonly float speed;
		private          Vector3? velocityVector;

		public NetTwatReturn( float power )
		{
			Side      = Sides.Any;
			Offensive = true;
			// Speed is power passed through UnitScaleToRange with bounds 8 and 15. It sets the
			// flight time in GetVelocityVector.
			speed = power.UnitScaleToRange( 8f, 15f );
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
			var targetHeight = Random.Range( 2.854f, 2.954f );
			TargetPosition = new Vector3( UnityEngine.Random.Range( -1.3f, 1.3f )
			                            , targetHeight
			                            , 0f );
			// Flight time is the horizontal distance divided by speed. A ball at (0, y, 3) aimed
			// at (0.5, h, 0) travels about 3.04 units, which at speed 10 takes about 0.30 s.
			var timeToTarget = ( scenario.BallPos.SetY( 0 ) - TargetPosition.Value.SetY( 0 ) ).magnitude / speed;
			velocityVector = MotionCalculator.CalculateVelocityForTimeToTarget( scenario.BallPos, TargetPosition.Value,
				timeToTarget );
			return velocityVector.Value;
		}

		/// <summary>
		/// Power always prints as 0, and Side shows only its first letter.
		/// </summary>
		public override string ToString()
			=> "{0,-17}  p:{1,4:F1}  s:{2}  o:{3}".Fill( "NetTwat", 0, Side.ToString()[0], Offensive ? "Y" : "N" );
	}
}
