using System;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// All of the career game data.
    /// </summary>
    public interface ICareerState : IDisposable, ILastBatProvider
    {
        #region Events

        /// <summary>
        /// Receives the new reputation as an int.
        /// </summary>
        event Action<int> ReputationChanged;

        event Action<int> BoostAwarded;

        #endregion

        #region Properties

        IAdsState Ads { get; }

        IBatsState Bats { get; }

        /// <summary>
        /// The number of times the boost button was pressed. Is used to monitor
        /// and configure the boost explanation panel.
        /// </summary>
        int BoostApplications { get; set; }

        /// <summary>
        /// A float boost amount, kept in the saved career progress.
        /// </summary>
        float BoostLevel { get; set; }

        CareerLevel CurrentLevel { get; }

        IEventsState Events { get; }

        PlayerCards PlayerCard { get; }

        /// <summary>
        /// Total reputation.
        /// </summary>
        int Reputation { get; }

        ITrophiesState Trophies { get; }

        #endregion

        /// <summary>
        /// Update the reputation.
        /// </summary>
        void AddReputation(int r);

        /// <summary>
        /// Pushes the career state out, for example to game services reporting.
        /// </summary>
        void SendStateOfTheWorld();

        /// <summary>
        /// Update the reputation.
        /// </summary>
        void SubtractReputation(int r);

        /// <summary>
        /// Together with BoostApplications, controls whether the boost explanation is shown.
        /// </summary>
        bool RequiresBoostExplanation { get; set; }
    }
}
