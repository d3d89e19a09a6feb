using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Per-event state, looked up by event id.
    /// </summary>
    public interface IEventsState : ISerialisable
    {
        #region Properties

        IEventState this[int id] { get; }

        /// <summary>
        /// The event that was last displayed.
        /// </summary>
        int LastDisplayedId { get; }

        /// <summary>
        /// The medal that was last unlocked.
        /// </summary>
        EventModel LastUnlocked { get; }


        /// <summary>
        /// The id of the last event unlocked.
        /// </summary>
        int LastUnlockedId { get; set; }

        /// <summary>
        /// The sum of reputations.
        /// </summary>
        int Reputation { get; }

        #endregion

        /// <summary>
        /// Update the <see cref="LastDisplayedId"/>. Will set for the level in progress if not atLevel.
        /// </summary>
        void SetLastDisplayedId(int id, CareerLevel forLevel);
        
        /// <summary>
        /// Sets up an event's initial reputation and residual, and returns its state.
        /// </summary>
        IEventState Configure(int id, int initialReputation, int residual);
    }
}
