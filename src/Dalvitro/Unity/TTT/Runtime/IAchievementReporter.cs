/*
 * Reports achievement progress and unlock events as separate calls.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAchievementReporter
	{
		void ReportProgress(ProgressEvent progress);
		void ReportUnlock(UnlockEvent unlock);
	}
}
