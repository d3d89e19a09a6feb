/*
 * Drives a glass-table round: prepare, play, show targets, add time, stop, and report normalised
 * remaining time.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
	public interface IGlassTableController : IDisposable
	{
		float NormalisedTimeRemaining { get; }

		void DisplayTarget(int i);

		void ExtraTime(Action oc);

		void Play();

		void Prepare();

		void Stop();
	}
}
