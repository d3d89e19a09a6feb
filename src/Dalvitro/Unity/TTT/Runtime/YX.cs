/*
 * Holds an optional intended action (DB, which may be null), a success probability stored as a
 * byte (EB) and a y position (FB), all fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class YX {
        #region Constructors

        public YX(byte ? intendedAction, byte successProbability, byte yPos) {
            DB = intendedAction;
            EB = successProbability;
            FB = yPos;
        }

        #endregion

        #region Properties

        public byte ? DB { get; }

        public byte EB { get; }

        public byte FB { get; }

        #endregion
    }
}
