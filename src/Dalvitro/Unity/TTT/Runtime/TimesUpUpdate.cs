/*
 * Builds and drives a timed panel that holds a title label and a countdown timer, laid out under
 * an optional parent at a given depth. VVF is the view and a WVF controller reacts to it; the two
 * are wired in both directions in the constructor. The panel plays its entrance tween when built.
 * MB slides the panel out by the title height plus a margin. The remaining methods stop, resume or
 * reset the timer and title effects, and Dispose releases the panel, timer and controller
 * together.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WVF : IDisposable
    {
        TVF HB { set; }

        void IB();
        void JB();
        void KB();
    }

    public interface SVF : IDisposable
    {
        void MB(Action onComplete = null);
        void NB();
        void OB();
        void PB();
    }

    public sealed class VVF : SVF, IDisposable, TVF
    {
        /// <summary>
        /// A shared slide distance used by SB, which moves the panel by minus this value and the
        /// title by plus this value.
        /// </summary>
        private static readonly float SlideOffset = (float)NG.BB(NG.BB(90f));

        private readonly int startSeconds;
        /// <summary>
        /// The timer restarts from this count when SB runs; startSeconds only seeds the first
        /// countdown.
        /// </summary>
        private readonly int resumeSeconds;
        private readonly WVF controller;
        private readonly OVF timer;
        private KHC titleLabel;
        private readonly float interval;
        private readonly float panelWidth;
        private readonly OD parent;
        private readonly float depth;
        private WPD panel;
        /// <summary>
        /// Set to the title's CN.DB plus 46, and used by MB as the slide-out distance.
        /// </summary>
        private float hideOffset;

        /// <summary>
        /// Wraps the texts and three actions in a CWF controller, so callers only ever receive the
        /// SVF view.
        /// </summary>
        public static SVF WB(string title, int startSeconds, int resumeSeconds, float interval, QIB texts, Action firstAction, Action secondAction, Action thirdAction, float panelWidth, OD parent = null, float depth = 0f)
        {
            CWF panelController = new CWF(texts, firstAction, secondAction, thirdAction);
            return new VVF(panelController, title, startSeconds, resumeSeconds, interval, panelWidth, parent, depth);
        }

        private VVF(WVF controller, string title, int startSeconds, int resumeSeconds, float interval, float panelWidth, OD parent = null, float depth = 0f)
        {
            this.controller = controller;
            this.startSeconds = startSeconds;
            this.resumeSeconds = resumeSeconds;
            this.interval = interval;
            this.panelWidth = panelWidth;
            this.parent = parent;
            this.depth = depth;
            // The controller gets its TVF back-reference before the timer is built, so the timer
            // callback can reach the view.
            controller.HB = this;
            titleLabel = KHC.WR("Title", title, JGC.PB, null, new float?(NG.BB(NG.BB(72f))), null, null, null, null, null, null, null, null, null, SGC.AB, JHC.AB, LHC.EB, null, null, null, new float?(NG.BB(NG.BB(4.32f))));
            // controller.IB is handed to the timer as its callback.
            timer = new OVF("Timer", startSeconds, null, controller.IB, 0f, null, null, new Vector3?(new Vector3((float)NG.BB(NG.BB(0.35f)), (float)OG.BB(OG.BB(0.35f)), 1f)), null, null, true);
            // The panel height adds fixed margins of 26 and 20 to a scaled 200 term and the
            // title's measured CN.DB, so longer titles give taller panels.
            float num = 26f + (float)NG.BB(NG.BB(200f)) + titleLabel.CN.DB / (float)NG.BB(NG.BB(1f)) + 20f;
            panel = new WPD("TimedClearPanel", num, panelWidth, titleLabel, parent, depth);
            ((QD)titleLabel).BM = panel;
            ((QD)titleLabel).YL = MG.CB(new MG(26f, 70f));
            titleLabel.DN = depth + KHC.IU(0.1f);
            // 46 units of clearance beyond the title height, so the panel slides fully out of
            // view.
            hideOffset = titleLabel.CN.DB + 46f;
            // Binds controller.JB to the title label. RB and UB later call ZH.SB on the same
            // label.
            ZH.KB(titleLabel, controller.JB);
            ZH.OB(panel, null, iTween.EaseType.easeOutBack, null, null, iTween.LoopType.none, null);
        }

        public void MB(Action onComplete = null)
        {
            // Replaces the entrance easeOutBack tween with a linear one before the slide starts.
            ZH.OB(panel, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            panel.SM(0f);
            // Slides by minus hideOffset over 0.4 seconds with easeInOutQuad, and onComplete runs
            // when the slide ends.
            NJ.FB(panel, null, iTween.EaseType.easeInOutQuad, true, null, null, new float?(0.4f), new float?(-hideOffset), null, null, iTween.LoopType.none, onComplete);
        }

        /// <summary>
        /// NB and OB both notify controller.KB first, then call different panel effects (WQ over
        /// 0.4 seconds, EY over 0.3 seconds).
        /// </summary>
        public void NB()
        {
            controller.KB();
            panel.WQ(0f, 0.4f);
        }

        public void OB()
        {
            controller.KB();
            panel.EY(0f, 0.3f);
        }

        /// <summary>
        /// Releases the panel, then the timer, then the controller that was created alongside this
        /// view.
        /// </summary>
        public void Dispose()
        {
            IJ.AB(panel);
            IJ.AB(timer);
            IJ.AB(controller);
        }

        public void PB()
        {
            controller.JB();
        }

        /// <summary>
        /// RB through VB are not SVF members; the controller reaches them through the TVF reference
        /// set in the constructor.
        /// </summary>
        public void RB()
        {
            timer.CP();
            ZH.SB(titleLabel);
        }

        public void SB()
        {
            // Resets the count to resumeSeconds and re-anchors the timer on the panel before the
            // slide starts.
            ShowTimer(resumeSeconds);
            NJ.FB(panel, null, iTween.EaseType.linear, true, null, null, new float?(0.3f), new float?(-SlideOffset), null, null, iTween.LoopType.none, null);
            NJ.FB(titleLabel, null, iTween.EaseType.linear, true, null, null, new float?(0.3f), new float?(SlideOffset), null, null, iTween.LoopType.none, null);
            // Resets the timer with XU(0f) and RCB(1f, 0f), then runs NJ.EB toward 1 with the
            // timings 0.15 and 0.2.
            timer.XU(0f);
            timer.RCB(1f, 0f);
            OVF eB = timer;
            float num = 0.15f; float num2 = 0.2f;
            NJ.EB(eB, new float?(1f), num, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, num2, null, null);
        }

        public void TB()
        {
            timer.XU(0f);
        }

        /// <summary>
        /// Stops both title and timer before the panel's NJ.XB call.
        /// </summary>
        public void UB()
        {
            ZH.SB(titleLabel);
            timer.CP();
            NJ.XB(panel, true);
        }

        public void VB()
        {
            timer.CP();
        }

        /// <summary>
        /// Sets the count, then parents the timer to the panel at local offset (60, 49).
        /// </summary>
        private void ShowTimer(int seconds)
        {
            timer.WU(seconds);
            ((QD)timer).BM = panel;
            ((QD)timer).YL = MG.CB(new MG(60f, 49f));
        }
    }
}
