namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// The player state wrt an event.
    /// </summary>
    public interface IEventState : ISerialisable
    {
        #region Properties

        /// <summary>
        /// Reputation still obtainable from this event.
        /// </summary>
        int AvailableReputation { get; }

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Normally is positive integer, in which case higher-is-better.
        /// Otherwise ignores this and is the representation of the measurement unit.
        /// </summary>
        int BestFinish { get; set; }

        /// <summary>
        /// Linked to trophy status, and in the case of tournaments, used to calculate the net return.
        /// </summary>
        int Reputation { get; }

        /// <summary>
        /// Container for persisted custom metrics.
        /// </summary>
        EventMetricsStore CustomMetrics { get; }
        #endregion

        #region Public methods

        /// <summary>
        /// Configure this event with appropriate initial reputation and return.
        /// </summary>
        void Configure(int initialReputation, int residual);

        /// <summary>
        /// Takes the finish as a normalised float and returns the reputation awarded.
        /// </summary>
        int AwardReputationForFinish(float normalisedFinish);

        /// <summary>
        /// Same as AwardReputationForFinish, with an added int bonus.
        /// </summary>
        int AwardReputationForFinishAndBonus(float normalisedFinish, int bonus);

        #endregion

    }
}
