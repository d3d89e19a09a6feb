/*
 * Controls video ads: five lifecycle events, three state flags, and show, cancel, refresh and
 * pause calls.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAdvertisementService
	{
		event Action VideoStarted;
		event Action VideoFinished;
		event Action VideoSkipped;
		event Action VideoFailed;
		event Action VideoClicked;
		bool IsVideoAvailable { get; }
		bool IsShowing { get; }
		bool IsEnabled { get; }
		void ShowVideo();
		void Cancel();
		void Refresh();
		void SetPaused(bool paused);
	}
}
