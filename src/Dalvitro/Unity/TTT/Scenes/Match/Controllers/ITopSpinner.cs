/*
 * Disposable top spinner exposing power, started with velocity and position getters, a target, a
 * velocity updater and a completion callback.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface ITopSpinner : IDisposable
	{
		float Power { get; }
		void HitTable();
		void Pause();
		void Resume();

		void Start( Func<Vector3> getVelocity, Func<Vector3> getPosition, Vector3 target, Action<Vector3> updateVelocity, Action onComplete );

		void Stop();
	}
}
