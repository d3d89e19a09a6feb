/*
 * Started with position and velocity getters plus spin, completion and target callbacks, then told
 * of table hits, pause, resume and stop.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IBallSpinner : IDisposable
	{
		void HitTable(IBall ball);
		void Pause();
		void Resume();
		void Start(Func<Vector3> getPosition, Func<Vector3> getVelocity, Action<Vector3> addSpin, Action spinComplete, Action<Vector3> spinTargetPosition);
		void Stop();
	}
}
