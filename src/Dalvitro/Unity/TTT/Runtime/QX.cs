/*
 * The player side, whose XB fills in the service outcome: it passes BB.KB, QB and the sequence
 * count to the EX built from the opponent's typical power level. It stores the returned speed,
 * which may be null, in UB and the made flag in VB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class QX : OX {
        #region Constructors

        private readonly EX serviceModel;


        public QX(QAB opponentsTypicalPowerLevel, WX generatorSeed, byte experience) : base(generatorSeed, experience) {
            serviceModel = new EX(opponentsTypicalPowerLevel);
        }

        #endregion

        #region Methods: Protected

        protected override void XB(ushort serviceSequenceCount) {
            bool wasMade;
            ushort ? fourthRender;

            serviceModel.DB(BB.KB, QB, serviceSequenceCount, out wasMade, out fourthRender);

            UB = fourthRender;
            VB = wasMade;
        }

        #endregion
    }
}
