using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Trophy state looked up by id. GetAll returns every state.
    /// </summary>
    public interface ITrophiesState : ISerialisable
    {
        #region Properties

        TrophyState this[int id] { get; }

        /// <summary>
        /// The sum of trophy reputations.
        /// </summary>
        int Reputation { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Get all trophy states.
        /// </summary>
        IEnumerable<TrophyState> GetAll();
        #endregion
    }
}
