/*
 * Wraps an HSB in a quick-game flow and reacts to its two end states. When the HSB finishes,
 * OnSetupFinished builds an AAC from the saved scores and a chosen map and stores it in JCD.CB.
 * When options report game over, the HSB's GF runs, and a chained MC call ends by reporting
 * progress 0. KE and Dispose both lead to Release, guarded by isDisposed.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JSB : DCB, IDisposable
    {
        readonly UIB tracker;
        readonly GLD options;
        readonly FSB setupController;
        readonly Action<float> onProgress;
        readonly NLD regularOptions;
        bool isDisposed;

        public JSB(NLD regularOptions, Action<float> onProgress, GLD options)
        {
            this.regularOptions = regularOptions;
            this.onProgress = onProgress;
            this.options = options;
            tracker = new UIB("QuickGame1PSetupController");
            tracker.EB(7f, 5f);
            setupController = new HSB(regularOptions, options, OnSetupFinished);
        }

        public void KE(ORC step, Action introStarted)
        {
            // The flag is set at once, so a Dispose that follows KE leaves Release to the callback
            // below rather than calling it too.
            isDisposed = true;
            SLD.CB();
            NJ.AB(1f).BB(() =>
            {
                Release();
                introStarted.Invoke();
            });
        }

        public void LE()
        {
            setupController.LE();
        }

        public void HF()
        {
            // RegisterController registers the HSB with LHB through this PIB call, while HSB.HF
            // also calls LHB.EB on itself right after.
            PIB.GB.IB(4f, RegisterController);
            setupController.HF();
        }

        public void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            Release();
        }

        public void ME(Action done)
        {
            // OnGameOver is handed to options before the HSB's ME runs and invokes done.
            options.NB(OnGameOver);
            setupController.ME(done);
        }

        public EVD JE()
        {
            return new EVD {QuickGame = true};
        }

        public void OE(Action done)
        {
            setupController.OE(done);
        }

        void OnGameOver()
        {
            // OnGameOver and OnSetupFinished start with the same three calls on BD.YC, PIB.GB and
            // options.
            BD.YC.HB();
            PIB.GB.HB();
            options.JB();
            tracker.GB();
            setupController.GF(null);
            MC.EB(regularOptions.ZO).HB(0.2f).GB(OnFadedOut).FB(null);
        }

        void Release()
        {
            UJ.AB((IDisposable) setupController);
            UJ.AB(tracker);
        }

        #region Signals
        void OnSetupFinished()
        {
            BD.YC.HB();
            PIB.GB.HB();
            options.JB();
            // One index feeds both the metadata lookup and the AAC's UB, so all of the setup's map
            // fields agree.
            var mapIndex = MDD.GC(false, false).UC;
            var mapMetadata = MDD.FC(mapIndex);
            var progress = SFD.AC(JPB.WB.LC);
            var distance = UMB.CB();
            // XB and EC both take progress.XB, which comes from the JPB.WB.LC that HSB keeps
            // current, and WB takes the stored best score KC.
            var setup = new AAC((NHB) JPB.WB, JPB.VB.XB, distance, "Quick Game", true)
            {
                TB = 7,
                UB = mapIndex,
                VB = mapMetadata.IC,
                XB = progress.XB,
                WB = JPB.WB.KC,
                AC = 11,
                EC = progress.XB,
                FC = VFD.CC(),
                GC = progress,
                JC = mapMetadata.ZC
            };

            JCD.CB = new DCD(setup);
            UKD.AB(ZMC.CB, null, 1.1f);
        }

        void RegisterController()
        {
            LHB.EB((ECB) setupController);
        }

        void OnFadedOut()
        {
            onProgress.Invoke(0f);
        }
        #endregion
    }
}
