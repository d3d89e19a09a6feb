using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// Game progress for the current level and returns.
    /// </summary>
    public interface ICareerProgress : IView
    {
        #region Public methods

        /// <summary>
        /// Capture the state which must be displayed to the player when the match
        /// finishes.
        /// </summary>
        // ReSharper disable once MemberCanBeMadeStatic.Global
        CareerProgressGameState SaveState();

        /// <summary>
        /// Each bonus line takes a count and the bonus per unit of that count.
        /// </summary>
        void SetBackToBackBonus(int contiguousHits, int bonusPerContiguousHit);

        void SetBallsHitBonus(int ballsHit, int bonusPerBallHit);

        void SetHalfTableFaultsBonus(int faults, int faultsBonus);

        void SetLongestRallyBonus(int longestRally, int bonusPerReturn);

        /// <summary>
        /// Sets the total reputation earned in the match.
        /// </summary>
        void SetReputationEarned(int reputation);

        void SetReturnsBonus(int returns, int bonusPerReturn);

        /// <summary>
        /// Shows the achievement bonus. It takes no values.
        /// </summary>
        void SetAchievementBonus();
        #endregion
    }
}
