/*
 * Disposable controller exposing a bat and player, raising PreBallHit and BallHit, handling player
 * events, and offering ball assignment, bat visibility, reset, pause and resume.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IPlayerController : IDisposable
	{
		IBat Bat { get; }

		event Action<IBall> BallHit;
		event Action PreBallHit;

		IPlayer Player { get; }

		void Handle( IPlayerEvent @event );
		void HideBat();

		void Pause();

		void Reset();

		void Resume();
		void ResumeVisual();

		void SetBall( IBall ball );

		void ShowBat();
	}
}
