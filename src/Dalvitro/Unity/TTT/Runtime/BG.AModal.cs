/*
 * Builds a timed panel with a title and a countdown, and acts as the view that an LXF controller
 * drives. WB creates the controller, and the constructor registers this panel on it through
 * controller.HB. It also passes controller.IB to the timer and binds the title to controller.JB.
 * The controller then calls RB, SB, TB, UB and VB as its state changes. NB and OB close the panel
 * through controller.KB, which runs UB before the panel's own close tween starts.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EXF : BXF, IDisposable, CXF
    {
        private readonly int timerSeconds;
        private readonly int extraSeconds;
        private readonly FXF controller;
        private readonly XWF timer;
        private YHC title;
        private readonly float offset;
        private readonly float panelWidth;
        private readonly OD anchor;
        private readonly float depth;
        private KQD panel;
        private float slideDistance;

        private EXF(FXF controller, string titleText, int timerSeconds, int extraSeconds, float offset, float panelWidth, OD anchor = null, float depth = 0f)
        {
            this.controller = controller;
            this.timerSeconds = timerSeconds;
            this.extraSeconds = extraSeconds;
            this.offset = offset;
            this.panelWidth = panelWidth;
            this.anchor = anchor;
            this.depth = depth;
            controller.HB = this;
            title = YHC.XR("Title", titleText, XGC.PB, null, NG.BB(NG.BB(72f)), null, null, null, null, null, null, null, null, null, GHC.CB, XHC.CB, ZHC.EB, null, null, null, NG.BB(NG.BB(4.32f)));
            timer = new XWF("Timer", timerSeconds, null, controller.IB, 0f, null, null, new Vector3((float) NG.BB(NG.BB(0.35f)), (float) OG.BB(OG.BB(0.35f)), 1f));
            var panelHeight = VHG.QB + 26f + (float)NG.BB(NG.BB(200f)) + title.CN.DB/(float)NG.BB(NG.BB(1f)) + 20f;
            panel = new KQD("TimedClearPanel", panelHeight, panelWidth, title, anchor, depth);
            title.BM = panel;
            title.YL = MG.CB(new MG(26f, 70f));
            title.DN = depth + YHC.JU(0.1f);
            // slideDistance is the title height plus a scaled 46. MB slides the panel by
            // -(slideDistance + VHG.QB) over 0.4 s and hands onComplete to that tween.
            slideDistance = title.CN.DB + (float)NG.BB(NG.BB(46f));
            ZH.KB(title, controller.JB);
            ZH.OB(panel, null, iTween.EaseType.linear);
        }

        /// <summary>
        /// Static, so it is computed once from VHG.QB. SB moves the panel by -SlideOffset and the
        /// title by +SlideOffset.
        /// </summary>
        private static readonly float SlideOffset = VHG.QB + (float)NG.BB(NG.BB(90f));

        public static BXF WB(string titleText, int timerSeconds, int extraSeconds, float offset, XIB messageBus, Action onLocalRequest, Action onAgreed, Action onTimeout, float panelWidth, OD anchor = null, float depth = 0f)
        {
            var controller = new LXF(messageBus, onLocalRequest, onAgreed, onTimeout);
            return new EXF(controller, titleText, timerSeconds, extraSeconds, offset, panelWidth, anchor, depth);
        }

        public void MB(Action onComplete = null)
        {
            ZH.OB(panel, null, iTween.EaseType.linear);
            panel.SM(0f);
            NJ.FB(panel, null, iTween.EaseType.easeInOutQuad, true, null, null, 0.4f, -(slideDistance + VHG.QB), null, null, iTween.LoopType.none, onComplete);
        }

        public void NB()
        {
            // KB puts the controller in its closed state, whose constructor calls UB on this view.
            // So the timer and title are dealt with before the panel tween, and any later request
            // or timeout is ignored.
            controller.KB();
            panel.XQ(0f, 0.4f);
        }

        public void OB()
        {
            controller.KB();
            panel.EY(0f, 0.3f);
        }

        public void Dispose()
        {
            // Disposing the controller disposes its message-bus subscription set.
            IJ.AB(panel);
            IJ.AB(timer);
            IJ.AB((IDisposable) controller);
        }

        public void PB() => controller.JB();

        public void RB()
        {
            timer.DP();
            ZH.SB(title);
        }

        public void SB()
        {
            // Runs when the remote side asked first. The timer is set to extraSeconds rather than
            // timerSeconds, attached to the panel at a fixed offset, reset to 0 and tweened to 1
            // after 0.2 s.
            AttachTimer(extraSeconds);
            NJ.FB(panel, null, iTween.EaseType.linear, true, null, null, 0.3f, -SlideOffset);
            NJ.FB(title, null, iTween.EaseType.linear, true, null, null, 0.3f, SlideOffset);
            timer.YU(0f);
            timer.RCB(1f, 0f);
            NJ.EB(timer, 1f, 0.15f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f);
        }

        public void TB() => timer.YU(0f);

        public void UB()
        {
            ZH.SB(title);
            timer.DP();
            NJ.XB(panel, true);
        }

        public void VB() => timer.DP();

        private void AttachTimer(int seconds)
        {
            timer.XU(seconds);
            timer.BM = panel;
            timer.YL = MG.CB(new MG(60f, 49f));
        }
    }
}
