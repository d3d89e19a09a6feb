/*
 * Trajectory contracts. A model has a nullable duration and landing point and creates ball and
 * swing motions. It can also project a position for a step under given forces and state.
 * ITrajectory adds position and velocity per step. Sources and providers return a trajectory under
 * different method names. A predictor reports readiness, clamps positions, checks reachability and
 * predicts a result.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITrajectoryModel : ITrajectoryBase
	{
		/// <summary>
		/// Both values are nullable, so a trajectory can have no known duration or landing point.
		/// </summary>
		float? Duration { get; }
		Vector3? LandingPoint { get; }
		IBallMotion CreateMotion(BallState state, Vector3 origin);
		ISwingMotion CreateSwing(int step);
		Vector3 Project(Vector3 position, int step, ForceModel forces, BallState state);
	}

	public interface ITrajectory : ITrajectoryModel, ITrajectoryBase
	{
		Vector3 PositionAt(int step);
		Vector3 VelocityAt(int step);
	}

	public interface ITrajectorySource
	{
		ITrajectory Get();
	}

	public interface ITrajectoryProvider
	{
		ITrajectory GetTrajectory();
	}

	public interface ITrajectoryPredictorFactory
	{
		ITrajectoryPredictor Create();
	}

	/// <summary>
	/// Created by ITrajectoryPredictorFactory; IsReady can be checked before calling Predict.
	/// </summary>
	public interface ITrajectoryPredictor
	{
		bool IsReady { get; }
		Vector3 Clamp(Vector3 position);
		bool CanReach(BallState state);
		TrajectoryResult Predict(ITrajectoryInput input, BallState state, ForceModel forces);
	}

	public interface IHasTrajectoryModel
	{
		ITrajectoryModel Model { get; }
	}

	public interface ITrajectoryResultProvider
	{
		TrajectoryResult GetResult();
	}
}
