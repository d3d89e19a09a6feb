namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// Arbitrary functions for use by local game services. Pass any backend on request.
    /// </summary>
    public interface IReport
    {
        #region Public methods

        /// <summary>
        /// Sends an achievement, a high score, prestige, reputation or state-of-the-world report to
        /// the backend.
        /// </summary>
        void AchievementWon(int id);

        void HighScore(string id, int value);

        /// <summary>
        /// Prestige is an unsigned value.
        /// </summary>
        void PrestigeUpdate(uint value);

        void ReputationUpdate(int value);

        void StateOfTheWorld();
        #endregion
    }
}
