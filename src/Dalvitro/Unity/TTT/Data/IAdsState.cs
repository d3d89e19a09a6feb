using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// The per-ad state is looked up by ad id.
    /// </summary>
    public interface IAdsState : ISerialisable
    {
        #region Properties

        IAdState this[int id] { get; }

        /// <summary>
        /// The ad that was last displayed.
        /// </summary>
        int LastDisplayedId { get; }

        /// <summary>
        /// The medal that was last unlocked.
        /// </summary>
        AdWatchModel LastUnlocked { get; }

        /// <summary>
        /// The id of the last ad unlocked.
        /// </summary>
        int LastUnlockedId { get; set; }

        /// <summary>
        /// The sum of reputations.
        /// </summary>
        int Reputation { get; }

        #endregion

        /// <summary>
        /// Sets the initial reputation for the given ad id and returns that ad's state.
        /// </summary>
        IAdState Configure(int id, int initialReputation);

        /// <summary>
        /// Update the <see cref="LastDisplayedId"/>. Will set for the level in progress if not atLevel.
        /// </summary>
        void SetLastDisplayedId(int id, CareerLevel forLevel);
    }
}
