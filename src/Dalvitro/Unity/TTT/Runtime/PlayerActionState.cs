/*
 * Base for the state in which players act. It forwards screen events to HD and EB and ends actions
 * through Finish, which sends FSB. The player-one and player-two paths mirror each other and read
 * ids from BB.SB and BB.TB. IC and RC toggle _isActive and pass EB whether the flag actually
 * changed.
 */
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class PlayerActionState : CGF
    {
        private bool _isActive;

        protected PlayerActionState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        public void Activate()
        {
            _isActive = true;
        }

        public void Deactivate()
        {
            _isActive = false;
        }

        public override void CC()
        {
            HD.NC();
        }

        public override void EC()
        {
            HD.OC(new System.Action(OnOpened));
        }

        public override void FC()
        {
            HD.QC();
        }

        public override void IC()
        {
            // wasInactive is true only when this call flips the flag: from false it gives true,
            // and a repeated IC gives false.
            bool wasInactive = !_isActive;
            _isActive = true;
            EB.CD(false, wasInactive);
        }

        public override void JC()
        {
            JD();
            ID<CTB>(new CTB());
            string playerId = BB.SB.IB;
            EB.PC(playerId);
        }

        public override void KC(WFD result)
        {
            BB.BC();
            HD.RC();
            ID<ITB>(new ITB());
            Finish(result, BB.SB.IB);
        }

        public override void LC()
        {
            ShowPlayerScreen(1);
        }

        public override void RC()
        {
            // Mirror of IC: the second argument is true only if the state was active before this
            // call.
            bool wasActive = _isActive;
            _isActive = false;
            EB.AD(false, wasActive);
        }

        public override void SC()
        {
            JD();
            ID<CTB>(new CTB());
            string playerId = BB.TB.IB;
            EB.PC(playerId);
        }

        public override void TC(WFD result)
        {
            BB.EC();
            HD.PC();
            ID<UMB>(new UMB());
            Finish(result, BB.TB.IB);
        }

        public override void UC()
        {
            ShowPlayerScreen(2);
        }

        public override void WC()
        {
            HD.WC(new System.Action(OnCancelled));
        }

        public override void XC()
        {
            JD();
            HD.XB(new System.Action(this.KD));
        }

        public override void BD()
        {
            HD.BD();
        }

        public override void CD()
        {
            HD.DD();
        }

        private void Finish(WFD result, string playerId)
        {
            JD();
            ID<FSB>(new FSB());
            EB.TC(result, playerId);
        }

        private void ShowPlayerScreen(int player)
        {
            // Both BB.SB.OB and BB.TB.OB are passed whichever player's screen is shown; LC passes
            // 1 and UC passes 2.
            HD.FD(player, FB.FB(), BB.SB.OB, BB.TB.OB, new System.Action(OnScreenClosed));
        }

        protected override void DD()
        {
            HD.ED();
        }

        private void OnOpened()
        {
            ID<LMB>(new LMB());
        }

        private void OnCancelled()
        {
            ID<LMB>(new LMB());
        }

        private void OnScreenClosed()
        {
            ID<LMB>(new LMB());
        }
    }
}
