/*
 * Runs one matchup: JM asks the Multiplayer service from OD.DB<OZ>() for a matchup and registers
 * ShowAcceptPrompt with it through XP.HK. The prompt offers Accept or End, and KM hands every
 * object it holds to UJ.AB.
 */
#pragma warning disable
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class JFE : GFE
    {
        private YB matchupSubscription;
        private DZ matchup;
        private YB acceptSequence;
        private UC acceptPrompt;

        public JFE(QCE machine) : base(machine)
        {
        }

        public override void UL()
        {
            HD.RO(new KFE(HD));
        }

        protected override void JM()
        {
            matchup = OD.DB<OZ>().Multiplayer.CreateMatchup(VP.PN, VP.QN);
            matchupSubscription = XP.HK(matchup, ShowAcceptPrompt);
        }

        protected override void KM()
        {
            UJ.AB(matchupSubscription);
            UJ.AB(acceptPrompt);
            UJ.AB(acceptSequence);
            // matchup is handed over last, after the subscription, prompt and sequence that were
            // built from it.
            UJ.AB(matchup);
        }

        private void ShowAcceptPrompt()
        {
            acceptPrompt = UJ.BB(WP.VC(new RGE(), 10.0f, Accept, End, false), this);
        }

        private void Accept()
        {
            // AcceptMatchup goes to MC.EB and StartMatch to GB. The result is kept so KM can
            // release it.
            acceptSequence = UJ.BB(MC.EB(AcceptMatchup).GB(StartMatch).FB(null), this);
        }

        private void End()
        {
            HD.RO(new LFE(HD));
        }

        private void StartMatch()
        {
            HD.RO(new HFE(HD));
        }

        private void AcceptMatchup(Action onDone)
        {
            XP.EK(matchup, onDone);
        }
    }
}
