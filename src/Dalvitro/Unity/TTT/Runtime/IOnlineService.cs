/*
 * Online platform contracts. IMatchMaker.FindMatch hands the found network session to onFound, or
 * reports cancel, failure or an optional timeout, and returns a request object. IOnlineService
 * extends it with sign-in state, player id and a stats reporter. It also offers overlay screens,
 * each taking onClosed, and invitations: creating one, checking for a pending one and accepting it
 * with success and failure callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMatchMaker
	{
		IMatchmakingRequest FindMatch(Action<INetworkSession> onFound, Action onCancelled, Action onFailed, Action onTimeout = null);
	}

	public interface IOnlineService : IDisposable, IMatchMaker
	{
		bool IsSignedIn { get; }
		string PlayerId { get; }
		IStatsReporter Stats { get; }
		void SignIn(Action onComplete);
		void SignOut(Action onComplete);
		void ShowAchievements(Action onClosed);
		void ShowLeaderboards(Action onClosed);
		void ShowProfile(Action onClosed);
		void ShowFriends(Action onClosed);
		IInvitation CreateInvite(Action onAccepted, Action onCancelled);
		bool HasPendingInvite { get; }
		void CheckInvites();
		void AcceptPendingInvite(Action onAccepted, Action onFailed);
	}

	public interface IInvitation : IDisposable
	{
		/// <summary>
		/// OnClosed is a read-only Action property, not an event, so callers get the delegate
		/// rather than subscribe.
		/// </summary>
		Action OnClosed { get; }
		void Show();
		void Attach(IDisposer parent);
		void Hide();
		void Accept();
		void Decline();
		void Refresh();
	}

	public interface IStatsReporter
	{
		void ReportScore(int score);
		void ReportStat(string name, int value);
		/// <summary>
		/// Experience is reported as uint, while score, stat values and level are int.
		/// </summary>
		void ReportExperience(uint experience);
		void ReportLevel(int level);
		void ShowLeaderboard();
	}
}
