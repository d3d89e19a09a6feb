/*
 * Coordinates a GWB model, an FWB view, a round source and an NJC flow. Begin and NextRound are
 * handed to the view, and Begin starts the flow with two model values. The flow's end runs the
 * view's HC before the given onEnd, and its result reaches OnFinished. JB must run before Begin is
 * triggered, since it creates the flow. NS messages arrive through a subscription held until
 * Dispose.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::Dalvitro.Unity.TTT.DTO;

    public sealed class ZBC : CWB, System.IDisposable
    {
        public ZBC(GWB model, System.Action<int> onResult, UMB source)
        {
            _model = model;
            _onResult = onResult;
            _source = source;

            _view = new FWB(model, Begin, NextRound);
            _subscriptions = new VC();

            // Each NS message passes its XB value to UB, the same path callers use directly.
            BD.AD.WC<NS>(OnMessage, _subscriptions);
        }

        public QD IB
        {
            get => _view.CC;
            set => _view.CC = value;
        }

        public void JB(System.Action<System.Action> onStart, System.Action<System.Action> onEnd)
            => _flow = new NJC(onStart, (next) => { _view.HC(); onEnd(next); }, OnFinished);

        public void KB()
            => _view.EC();

        public void LB(System.Action action)
            => action();

        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;

            _subscriptions.Dispose();

            // uint count: one round reports nothing, three rounds report 2.
            if (_roundCount > 1)
                LHB.IHB.CHB.EB(_roundCount - 1);

            UJ.AB(_flow);
            UJ.AB(_view);
        }

        public void MB()
            => _view.FC();

        public string NB()
            => _model.AC;

        public void OB(System.Action onComplete = null)
            => MC.EB(_view.GC).HB(0.1f).GB(onComplete).FB();

        private void Begin()
        {
            BD.YC.HB();

            _flow.EB(_model.PB, _model.TB);
        }

        private void OnMessage(NS message)
            => UB(message.XB);

        private void NextRound()
        {
            YMB round = _source.DB();
            _view.DC.EB(round);

            ++_roundCount;
        }

        public void UB(ushort value)
        {
            _model.CC(value);
            _view.IC();
        }

        private void OnFinished(int result)
        {
            _onResult(result);
            _model.BC(result);

            // The result goes to the callback, then the model, then out as an ENB message, in that
            // order.
            BD.AD.OC(new ENB(result));
        }

        private readonly GWB _model;

        private readonly System.Action<int> _onResult;

        private readonly UMB _source;

        private readonly VC _subscriptions;

        private readonly FWB _view;

        private NJC _flow;

        private bool _disposed;
        private uint _roundCount;
    }
}
