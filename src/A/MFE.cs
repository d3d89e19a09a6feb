/*
 * JM registers ShowRematchPrompt through XP.FK. That prompt's callbacks lead to StartRematch,
 * which builds an HFE, or to End, which builds an LFE. UL builds a KFE.
 */
#pragma warning disable
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class MFE : GFE
    {
        public MFE(QCE machine) : base(machine)
        {
        }

        public override void UL()
        {
            HD.RO(new KFE(HD));
        }

        private void ShowRematchPrompt()
        {
            UJ.BB(WP.VC(new RGE(), 10.0f, StartRematch, End, false), this);
        }

        protected override void JM()
        {
            XP.FK(ShowRematchPrompt);
        }

        private void StartRematch()
        {
            HD.RO(new HFE(HD));
        }

        private void End()
        {
            HD.RO(new LFE(HD));
        }
    }
}
