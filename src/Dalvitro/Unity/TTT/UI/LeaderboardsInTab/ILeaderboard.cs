
/*
 * A leaderboard that can be shown or hidden, plus an enum of the three tabs: Me, Friends and
 * Global.
 */
namespace Dalvitro.Unity.TTT.UI.LeaderboardsInTab
{
	public interface ILeaderboard
	{
		void Hide();
		void Show();
	}

	public enum Tabs
	{
		Me,
		Friends,
		Global
	}
}
