/*
 * Disposable announcer that can be muted and calls back when done.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAnnouncer : IDisposable
	{
		void Mute();
		void Unmute();
		void Announce(Announcement announcement, Action onComplete);
	}
}
