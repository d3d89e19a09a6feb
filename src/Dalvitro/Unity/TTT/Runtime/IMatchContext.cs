/*
 * Match contracts. The context exposes four HitInfo events: hit started, hit completed, bounced
 * and missed. It also gives access to shared services such as camera, sound, clock, lighting and
 * the back button. IMatch is the disposable match itself, with settings, a bat, and Hit and
 * Finished events. Its lifecycle starts with Begin from a MatchStart and runs through serve,
 * pause, resume, forfeit, restart and end.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMatchContext
	{
		event Action<HitInfo> HitStarted;
		event Action<HitInfo> HitCompleted;
		event Action<HitInfo> BallBounced;
		event Action<HitInfo> BallMissed;
		IBackButton BackButton { get; }
		ICameraController Camera { get; }
		ISoundMixer Sound { get; }
		IClock Clock { get; }
		ILightRig Lighting { get; }
		IDisposer Root { get; }
	}

	public interface IMatch : IDisposable
	{
		IMatchSettings Settings { get; }
		IBatPresenter Bat { get; }
		event Action<HitInfo> Hit;
		event Action Finished;
		void Begin(MatchStart start);
		void Pause();
		void Resume();
		void Serve();
		void Forfeit();
		void Restart();
		void ApplyHit(HitInfo hit);
		void End();
	}

	public interface IHasClosed
	{
		event Action Closed;
	}
}
