/*
 * Tracking that records per-match names, scores and outcome, then flushes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITrackingService
	{
		void Start();
		void Stop();
		void TrackMatch(string playerName, string opponentName, int playerScore, int opponentScore, bool won);
		void Flush();
	}
}
