/*
 * Result state that asks GE.BS.DN to show itself and, once that completes, goes to GE.FS when PM
 * marked it final, or to GE.GS otherwise. UK and JN pass 1 to OR and QR.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HEE : QBE
    {
        private bool isFinal;

        public HEE(MFE owner) : base(owner) { }

        public override void PM() => isFinal = true;

        public override void UK() => OR(1);

        public override void JN() => QR(1);

        private void OnShown()
        {
            if (isFinal)
            {
                GE.FS();
            }
            else
            {
                GE.GS();
            }
        }

        protected override void KN() => GE.BS.DN(OnShown);
    }
}
