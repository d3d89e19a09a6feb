/*
 * Drives a PNC created in OB, with callbacks for initialization and errors. The constructor
 * subscribes OnEvent to a KV from OD.DB and sets dispatch to a no-op, so actions passed to NB
 * before OB are discarded. OB then points dispatch at pnc.WM. MB reads pnc, so it needs OB to have
 * run first. Dispose unsubscribes OnEvent and passes pnc and qnc to UJ.AB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class MPB : LPB, IDisposable
    {
        private readonly NPB settings;

        private readonly KV events;

        private readonly Action onError;

        private readonly Action onInitialized;

        private PNC pnc;

        private QNC qnc;

        private Action<Action> dispatch;

        public MPB(NPB config, Action initCallback, Action exceptionCallback)
        {
            settings = config;
            onInitialized = initCallback;
            onError = exceptionCallback;
            events = OD.DB<KV>();
            events.DB(OnEvent);
            dispatch = action => { };
        }

        public void MB(Action callback)
        {
            MC.EB(pnc.NN).GB(BD.YC.IB).GB(callback).FB(null);
        }

        public void Dispose()
        {
            events.BB(OnEvent);
            UJ.AB(pnc);
            UJ.AB(qnc);
        }

        public void NB(Action action)
        {
            dispatch.Invoke(action);
        }

        public void OB(Action callback)
        {
            // The error callback given to PNC is HandleError, so errors from it reach onError.
            pnc = new PNC(settings.EB, onInitialized, QB, HandleError);
            dispatch = pnc.WM;
            pnc.PN(callback);
        }

        public void PB()
        {
            ES.MB.VB().WB(0f);
        }

        private void OnEvent()
        {
            BD.YC.HB();
            events.CB(OnEvent);
            onInitialized();
        }

        private void HandleError(IZ error)
        {
            // The IZ argument is dropped, so onError receives no details about the failure.
            onError();
        }

        private void Enqueue(Action action)
        {
            qnc.AO(settings.FB, action);
        }
    }
}
