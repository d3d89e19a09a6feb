/*
 * Stores one side's position as written by TX.EB. FB holds the left x and EB the right x, and all
 * four values are zero until IB is called.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class VX : UX {
        #region Properties: Public

        public byte EB { get; private set; }

        public byte FB { get; private set; }

        public byte GB { get; private set; }

        public byte HB { get; private set; }

        #endregion

        public void IB(byte leftPosX, byte rightPosX, byte posY, byte radius) {
            FB = leftPosX;
            EB = rightPosX;
            HB = posY;
            GB = radius;
        }
    }
}
