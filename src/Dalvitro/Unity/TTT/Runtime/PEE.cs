/*
 * Drives one screen from TLE messages on the connection. The constructor builds the view,
 * controller, binder, updater, level handler, overlay and transition, and subscribes OnLoadLevel,
 * which picks a fade level and passes the level to the handler. OS stops listening and hands the
 * last fade level to the view's transition. QS asks the view to call OnReturned, which subscribes
 * again and fades back in.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PEE : PN
    {
        readonly ZCE controller;
        readonly VME view;
        readonly CJE overlay;
        readonly BJE levelHandler;
        readonly HHD viewBinder;
        readonly EFB transition;
        readonly HFD viewUpdater;
        readonly JBB connection;

        /// <summary>
        /// Set only by OnLoadLevel: 0.6 for a PG level and 0.3 otherwise. OS copies it into
        /// transition.PO, so it is still 0 if OS runs before any TLE arrives.
        /// </summary>
        float fadeLevel;

        public PEE(TC owner, JBB connection, FY settings, ADE config, SBB session)
            : base(owner)
        {
            this.connection = connection;
            connection.QC<TLE>(OnLoadLevel, base.HL);

            view = UJ.BB<VME>(new VME(this, config.GB, config.NB), this);
            view.VL = VED.FED.EED.AB;
            controller = new ZCE(this, connection, settings, session);

            viewBinder = new HHD(view);
            viewUpdater = new HFD(view);

            levelHandler = new BJE(this, view);
            overlay = new CJE(this);

            transition = new EFB(this);

            base.WN();
            view.LM(0);
        }

        public void OS()
        {
            overlay.RJ();
            // Removes the handler, so levels arriving after OS are ignored until OnReturned
            // registers it again.
            connection.WC<TLE>(OnLoadLevel);

            transition.PO = fadeLevel;
            view.LO(transition);
        }

        public void FL()
        {
            controller.FL();
            view.LM(0);
        }

        public void RJ()
        {
            controller.RJ();

            if(view.CM)
                view.KM(0);
        }

        public void PS()
        {
            XR effect = ES.MB.DC(true);
            effect.TB = 0.1f;
            effect.WB(0);
        }

        public void QS()
        {
            view.NO(OnReturned);
        }

        protected override void GJ()
        {
            viewBinder.BB();
            viewUpdater.CB();
        }

        private void OnLoadLevel(TLE level)
        {
            if (level.PG)
            {
                fadeLevel = 0.6f;
                overlay.RJ();
                view.VL = FNF.CB(level.AF);
            }
            else
            {
                fadeLevel = 0.3f;
                overlay.FL(view);
            }
            view.VB(fadeLevel, true);
            levelHandler.JV(level);
        }

        private void OnReturned()
        {
            if (!CJ)
                connection.QC<TLE>(OnLoadLevel, HL);

            view.VB(0.3f, true);
            overlay.FL(view);
        }
    }
}
