/*
 * Report sink that accepts achievements, high scores, prestige, reputation and state-of-the-world
 * calls and discards them all, which turns the GameCenterExtensions leaderboard helpers into
 * no-ops.
 */
namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullReport : IReport
    {
        public void AchievementWon(int id)
        {
        }

        public void HighScore(string id, int value)
        {
        }

        public void PrestigeUpdate(uint value)
        {
        }

        public void ReputationUpdate(int value)
        {
        }

        public void StateOfTheWorld()
        {
        }
    }
}
