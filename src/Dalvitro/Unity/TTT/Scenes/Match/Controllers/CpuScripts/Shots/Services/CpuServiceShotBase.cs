/*
 * Holds the shared state of CPU serves: a difficulty fixed per instance, and the target and
 * velocity a subclass records when it aims. Subclasses override the starting position, velocity,
 * follow-through and spin hooks. Callers should run GetVelocityVector before GetFollowThrough,
 * because the follow-through is built from the stored VelocityVector.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.ShotFollowThroughs;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services {
	public abstract class CpuServiceShotBase : ICpuServiceShot {

		protected readonly float difficulty;
		private readonly   string  name;

		protected CpuServiceShotBase(string name) {
			this.name = name;
			// Without a difficulty the serve uses 1.
			difficulty = 1f;
		}

		protected CpuServiceShotBase( float difficulty, string name ) {
			this.difficulty =  difficulty;
			this.name = name;
		}

		protected CpuServiceShotBase( float min, float max, string name ) {
			// Drawn once here, so every call on this instance uses the same value. Unity's float
			// Range can return either bound.
			difficulty = Random.Range( min, max );
			this.name = name;
		}

		public Vector3? TargetPosition { get; protected set; }
		public Vector3? VelocityVector { get; protected set; }

		public float? BallBounce => null;

		public abstract Vector3 GetStartingPosition( int endMultiplier );

		/// <summary>
		/// The ball's x follows the bat's starting x. A height of 3 and a z of 4.8 are mirrored to
		/// the server's end by endMultiplier.
		/// </summary>
		public virtual Vector3 GetBallPosition( int endMultiplier ) =>
			new Vector3( GetStartingPosition( endMultiplier ).x, 3f, 4.8f * endMultiplier );

		public abstract Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes,
			Scenario scenario );

		public IShotFollowThrough GetFollowThrough() {
			// OnGetFollowThrough still runs after this check, so it may receive a null
			// VelocityVector.
			if( VelocityVector == null ) M.LogWarning( "No shot has been played so no force can be passed to the follow through." );
			return OnGetFollowThrough();
		}

		protected abstract IShotFollowThrough OnGetFollowThrough();

		/// <summary>
		/// Only the end multiplier reaches the hook; targetPos is ignored.
		/// </summary>
		public IBallSpinner GetSpin( Scenario scenario, Vector3 targetPos ) => OnGetSpin( scenario.EndMultiplier );

		public ITopSpinner GetTopSpin( int endMultiplier ) => null;

		public override string ToString() => "{0}  ({1,3:F1})".Fill( name, difficulty );

		protected virtual IBallSpinner OnGetSpin( int endMultiplier ) => new NullBallSpinner();
	}
}
