using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Persisted reputation for one replayable ad.
    /// </summary>
    public interface IAdState : ISerialisable
    {
        #region Properties

        /// <summary>
        /// The amount of reputation that can be obtained for this ad if it's replayed.
        /// </summary>
        int AvailableReputation { get; }

        /// <summary>
        /// The amount of reputation currently awarded for this ad.
        /// </summary>
        int Reputation { get; }

        #endregion

        /// <summary>
        /// Sets the starting reputation for this ad.
        /// </summary>
        void Configure(int initialReputation);

        /// <summary>
        /// Use this to give the player credit for unlocking more stuff in their binder
        /// when they replay this ad (and watch it successfully). 
        /// </summary>
        int AwardReputation();
    }
}
