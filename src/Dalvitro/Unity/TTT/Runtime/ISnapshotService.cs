/*
 * Captures settings and state snapshots, collects match stats, and records or clears replay
 * frames.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ISnapshotService : IDisposable
	{
		SettingsSnapshot CaptureSettings();
		StateSnapshot CaptureState();
	}

	public interface IStatsCollector : IDisposable
	{
		MatchStats Collect();
	}

	public interface IReplayBuffer
	{
		ReplayFrame Current();
		void Record();
		void Clear();
	}
}
