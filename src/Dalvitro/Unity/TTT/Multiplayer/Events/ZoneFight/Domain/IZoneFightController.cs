/*
 * Disposable zone-fight round driver: prepare, play, show targets, stop.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public interface IZoneFightController : IDisposable
	{
		void DisplayTarget(int i);

		void Play();

		void Prepare();

		void Stop();
	}
}
