/*
 * Setup states that open a setup screen on entry and dispose of it in ED. OC waits for the screen
 * when one exists, passing base.OC as its callback. YC forwards to ActiveState.GD, so ActiveState
 * must be set before YC runs; ED clears it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class SetupStateBase : CGF
    {
        private JPF _screen;
        private QHF _activeState;

        protected SetupStateBase(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        public QHF ActiveState
        {
            protected get { return _activeState; }
            set { _activeState = value; }
        }

        public override void YB()
        {
            if (_screen != null)
            {
                _screen.IB(null);
            }
            base.YB();
        }

        public override void OC()
        {
            JD();
            if (_screen == null)
            {
                base.OC();
                return;
            }
            // base.OC runs only when the screen invokes this callback, not immediately.
            _screen.IB(new System.Action(base.OC));
        }

        public override void YC()
        {
            DB.HC(null);
            ID<PFE>(new PFE());
            ActiveState.GD();
        }

        protected override void DD()
        {
            JD();
            DB.FC();
            _screen = HD.IC(BB.SB, BB.TB, new System.Action(this.KD));
            ID<LFE>(new LFE());
        }

        protected override void ED()
        {
            DB.HC(null);
            ActiveState = null;
            IJ.AB(_screen);
            _screen = null;
        }
    }

    public sealed class P1SetupState : SetupStateBase
    {
        public P1SetupState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        public override void IC()
        {
            base.IC();
            // The base IC runs before EB.CD, and RC likewise runs its base before EB.AD.
            EB.CD();
        }

        public override void RC()
        {
            base.RC();
            EB.AD();
        }
    }

    public sealed class P2SetupState : SetupStateBase
    {
        public P2SetupState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        public override void YC()
        {
            base.YC();
            // Passes ActiveState on after base.YC has already called its GD.
            EB.OC(ActiveState);
        }
    }
}
