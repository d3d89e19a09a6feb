/*
 * Keeps one position holder per side and sets both at once.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class TX {
        #region Fields

        private readonly VX player;
        private readonly VX opponent;

        #endregion

        #region Constructors

        public TX() {
            player = new VX();
            opponent = new VX();
        }

        #endregion

        #region Properties

        public UX CB => player;

        public UX DB => opponent;

        #endregion

        /// <summary>
        /// The opponent gets the two x values swapped: EB(10, 90, 5, 3) gives the player left 10
        /// and right 90, and the opponent left 90 and right 10.
        /// </summary>
        public void EB(byte leftPosX, byte rightPosX, byte posY, byte radius) {
            player.IB(leftPosX, rightPosX, posY, radius);
            opponent.IB(rightPosX, leftPosX, posY, radius);
        }
    }
}
