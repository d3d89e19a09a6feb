/*
 * Connects a view built from DCC details, an input source and a timer so that each can trigger the
 * close callback given to EB. GB must run before EB or FB, since it creates the timer both use; FB
 * detaches the close handler and hands the view Dispose to call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BCC : System.IDisposable
    {
        public BCC(DCC details)
        {
            _view = new PWB(details);
            _input = OD.DB<KV>();
        }

        public void EB(System.Action onClose)
        {
            _onClose = onClose;

            BD.YC.HB();

            _input.DB(HandleClose);
            _view.PB();

            _timer.XO(0.1f, 0.4f, BD.YC.IB);
        }

        public void FB()
        {
            _input.CB(HandleClose);
            _view.QB(Dispose);

            _timer.ZO(0f, 0.4f);
        }

        public void Dispose()
        {
            _input.BB(HandleClose);
            UJ.AB(_view);
            UJ.AB(_timer);
        }

        public void GB()
        {
            _view.OB();

            _timer = PCD.HU(HandleClose, VG.BB(VG.BB((float)GN.KB(50, 90))));
        }

        private void HandleClose()
            => _onClose();

        private readonly KV _input;
        private readonly PWB _view;
        private PCD _timer;
        private System.Action _onClose;
    }
}
