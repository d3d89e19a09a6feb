/*
 * Ball physics contract: settable force model, per-step simulation and sampling, trajectory
 * creation, pause/resume and reset.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IBallPhysics
	{
		ForceModel Forces { get; set; }
		BallState Simulate(HitInfo hit, int step);
		/// <summary>
		/// The result is nullable, so an implementation can return no position for a step.
		/// </summary>
		Vector3? PositionAt(int step);
		void Reset();
		void Pause();
		void Resume();
		TrajectoryResult Resolve(Vector3 position, BallState state);
		ITrajectory CreateTrajectory();
		Vector3 Sample(float time, int step);
	}
}
