/*
 * Assembles a player QX and an opponent RX that share the same WX and experience, a TX holding
 * both positions, and the KX, MX and NX objects built on top of them. Constructor arguments that
 * are not consumed are kept unchanged as read-only properties. The paired methods YB to EC each
 * advance the player and the opponent together with one call apiece. FC feeds externally chosen
 * values into the opponent only.
 */
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class IAB {
        #region Fields

        private readonly QX player;
        private readonly RX opponent;

        #endregion

        #region Constructors

        public IAB(MDD aired, byte step, byte experience, byte compassAngle, bool canHit, byte direction,
            UW inputSource, UW opponentInput, QAB opponentsTypicalPowerLevel, WX runtimePlatform,
            bool afterOpponentReturned) {
            player = new QX(opponentsTypicalPowerLevel, runtimePlatform, experience);
            opponent = new RX(runtimePlatform, experience);
            UB = new NX(player, opponent);
            // WB is built before SB and TB because they are handed its player and opponent
            // holders, WB.CB and WB.DB.
            WB = new TX();
            SB = new KX(inputSource, WB.CB, player, direction, step);
            TB = new MX(opponentInput, WB.DB, opponent, direction, step);
            NB = aired;
            OB = step;
            PB = experience;
            QB = compassAngle;
            VB = canHit;
            XB = direction;
            RB = afterOpponentReturned;
        }

        #endregion

        #region Properties

        public MDD NB { get; }

        public byte OB { get; }

        public byte PB { get; }

        public byte QB { get; }

        public bool RB { get; }

        public JX SB { get; }

        public LX TB { get; }

        public NX UB { get; }

        public bool VB { get; }

        public TX WB { get; }

        public byte XB { get; }

        #endregion

        #region Methods: Public

        public void YB() {
            player.AC();
            opponent.AC();
        }

        /// <summary>
        /// ZB and AC differ only in the player's step (EC versus FC); in both, the opponent takes
        /// IC, which draws a fresh random accuracy.
        /// </summary>
        public void ZB() {
            player.EC();
            opponent.IC();
        }

        public void AC() {
            player.FC();
            opponent.IC();
        }

        public void BC() {
            player.HC();
            opponent.GC();
        }

        public void CC() {
            player.IC();
            opponent.EC();
        }

        public void DC() {
            player.IC();
            opponent.FC();
        }

        public void EC() {
            player.GC();
            opponent.HC();
        }

        /// <summary>
        /// Only the opponent is updated here; the player is left untouched.
        /// </summary>
        public void FC(byte intendedAction, float successProbability, uint point, GX gameState, ushort ? serviceSpeed,
            byte yPos) {
            opponent.LC(intendedAction, successProbability, point, gameState, serviceSpeed, yPos);
        }

        #endregion
    }
}
