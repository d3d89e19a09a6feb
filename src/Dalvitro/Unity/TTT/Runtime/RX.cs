/*
 * The opponent side. LC copies externally supplied values into the inherited state, and XB only
 * clears UB, so a service speed set by LC is lost if XB runs afterwards.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class RX : OX {
        #region Constructors

        public RX(WX generatorSeed, byte experience) : base(generatorSeed, experience) {
        }

        #endregion

        public void LC(byte intendedAction, float successProbability, uint point, GX gameState, ushort ? serviceSpeed,
            byte yPos) {
            NB = intendedAction;
            PB = successProbability;
            QB = gameState;
            SB = point;
            UB = serviceSpeed;
            WB = yPos;
        }

        #region Methods: Protected

        protected override void XB(ushort serviceSequenceCount) {
            UB = null;
        }

        #endregion
    }
}
