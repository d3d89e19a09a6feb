/*
 * Closing states of a round, built on CGF; most of them override DD to open a view on entry and ED
 * to hand that view to IJ.AB when they end. The two result states leave their screen to
 * ResultState, which opens it only once the reward exchange completes, so their _view stays unset
 * until then. SummaryState and ReportState keep data passed to their constructors and build their
 * view from it after ClosedStateBase's DD has run.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ClosedStateBase : CGF
    {
        protected ClosedStateBase(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        /// <summary>
        /// Empty override, so YB does nothing in this state, and SummaryState and ReportState do
        /// not override it again.
        /// </summary>
        public override void YB()
        {
        }

        protected override void DD()
        {
            JD();
        }

        protected override void ED()
        {
        }
    }

    public sealed class TrainingClosedState : CGF
    {
        public TrainingClosedState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        protected override void DD()
        {
            DB.GC();
            EB.VC();
        }
    }

    public sealed class FirstResultState : ResultState
    {
        private UGB _view;

        public FirstResultState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        protected override void ShowResultScreen()
        {
            // ResultState calls this only after its gate opens or OnRewardTimeout runs. It differs
            // from SecondResultState only in calling HD.GC instead of HD.HC.
            _view = HD.GC(BB.SB, BB.TB, new System.Action(this.OnReplay), new System.Action(this.OnContinue), new System.Action(this.OnClose));
        }

        protected override void DD()
        {
            // Runs before base.DD, so this call comes before the reward request that
            // ResultState.DD sets up; IMB is sent only after that request is in place.
            GQB.DQB.RPB.CB();
            base.DD();
            this.ID<IMB>(new IMB());
        }

        protected override void ED()
        {
            // _view is still null here if the state ends before ShowResultScreen ran.
            IJ.AB(_view);
        }
    }

    public sealed class PromptState : CGF
    {
        private SC _prompt;

        public PromptState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        private void ShowPrompt()
        {
            // The prompt is built only when the HD.LC call in DD invokes this callback, so ED can
            // see a null _prompt.
            _prompt = DB.VC<PNE>(new PNE(), 10f, new System.Action(EB.ED), new System.Action(EB.WC), false);
        }

        protected override void ED()
        {
            IJ.AB(this._prompt);
        }

        protected override void DD()
        {
            HD.LC(BB.VB, FB.GB(), new System.Action(ShowPrompt));
        }
    }

    public sealed class SecondResultState : ResultState
    {
        private UGB _view;

        public SecondResultState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        protected override void ShowResultScreen()
        {
            _view = HD.HC(BB.SB, BB.TB, new System.Action(this.OnReplay), new System.Action(this.OnContinue), new System.Action(this.OnClose));
        }

        protected override void DD()
        {
            GQB.DQB.RPB.CB();
            base.DD();
            this.ID<IMB>(new IMB());
        }

        protected override void ED()
        {
            IJ.AB(this._view);
        }
    }

    public sealed class SummaryState : ClosedStateBase
    {
        private readonly QHB _summary;
        private DGB _view;

        public SummaryState(YHF processor, ZHF data, QHB summary)
            : base(processor, data)
        {
            this._summary = summary;
        }

        protected override void DD()
        {
            // Runs ClosedStateBase.DD, and so JD, before the view is built from the summary.
            base.DD();
            _view = HD.EC(this._summary);
        }

        protected override void ED()
        {
            IJ.AB(_view);
        }
    }

    public sealed class ReportState : ClosedStateBase
    {
        private readonly RHB _report;
        private JHB _view;

        public ReportState(YHF processor, ZHF data, RHB report)
            : base(processor, data)
        {
            this._report = report;
        }

        protected override void DD()
        {
            base.DD();
            _view = HD.FC(this._report);
        }

        protected override void ED()
        {
            IJ.AB(_view);
        }
    }
}
