/*
 * Ball instance combining physics state, such as bounciness, launch velocity and bounce, strike
 * and target positions, with spin and top-spin values, trail and render-queue controls, hit
 * notifications and a bat-hit event.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IBall : IInstance
	{
		Vector3 ActualTargetPosition { get; }
		
		float Bounciness { get; set; }
		
		/// <summary>
		/// Write-only, so the boost state cannot be read back through this interface.
		/// </summary>
		bool BoostApplied { set; }
		
		event Action<IBall> HitByBat;
		void AjustRenderQueueForRallying();
		void AjustRenderQueueForServing();
		void DisableTrail();
		void DisableTrailVelocityColouring();
		void EnableTrail();
		/// <summary>
		/// Nullable, so a ball may have no id.
		/// </summary>
		int? Id { get; }
		Vector3? LastBouncePos { get; set; }
		Vector3? LaunchVelocity { get; set; }
		float MaxBounciness { get; set; }
		void OnHitByBat();
		void OnHitEnvironment();
		void OnHitTable();
		void Pause();
		void RemoveSpin();
		void ResetData();
		void ResetForces();
		void Resume();
		
		void SetOneTimeTableBounciness( float? bounciness );
		
		void SetSpinner( IBallSpinner spinner );
		
		void SetTopSpinner( ITopSpinner topSpinner );

		ServiceType? ServiceType { get; set; }

		BallSfx Sfx { get; }
		Vector3 Spin { get; }

		Vector3? SpinTargetPosition { get; }

		Vector3? StrikePosition { get; set; }

		Vector3? TargetPosition { get; set; }

		Vector3? TopSpin { get; }
		float TopSpinPower { get; }

		Vector3 TotalSpin { get; }
	}
}
