/*
 * Motion contracts for the ball and the bat swing. A ball motion is bound to delegates that read
 * position and velocity and that receive position, landing and bounce notifications. It is then
 * driven by Apply or, for a serve, by Launch. ISwingMotion does not extend IBallMotion: it follows
 * delegates that supply start and end points, and it exposes Progress. The factory builds a swing
 * motion from a duration and a strength.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IBallMotion : IDisposable
	{
		void Apply(HitInfo hit);
		void Pause();
		void Resume();
		void Bind(Func<Vector3> getPosition, Func<Vector3> getVelocity, Action<Vector3> onPosition, Action onLanded, Action<Vector3> onBounce);
		void Stop();
	}

	public interface IServeMotion : IBallMotion, IDisposable
	{
		/// <summary>
		/// The spin comes in as a delegate that returns a sample, not as a fixed value. mirrored
		/// defaults to false.
		/// </summary>
		void Launch(float power, ServeType serveType, Func<SpinSample> spin, bool mirrored = false);
	}

	public interface ISwingMotion : IDisposable
	{
		float Progress { get; }
		void Start();
		void Pause();
		void Resume();
		/// <summary>
		/// from and to are read through delegates rather than passed as fixed points. offset is a
		/// fixed Vector3.
		/// </summary>
		void Bind(Func<Vector3> from, Func<Vector3> to, Vector3 offset, Action<Vector3> onUpdate, Action onComplete);
		void Stop();
	}

	public interface ISwingMotionFactory
	{
		ISwingMotion Create(float duration, float strength);
	}
}
