/*
 * Persisted collection of bat states indexed by integer, plus the best unlocked bat as a byte.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data
{
    public interface IBatsState : ISerialisable
    {
        #region Constructors

        IBatState this[int i] { get; }
        #endregion

        #region Properties

        byte BestUnlockedBat { get; }
        #endregion
    }
}
