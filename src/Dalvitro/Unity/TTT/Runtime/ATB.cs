/*
 * Base for a tutorial lesson that works through a TSB view. The constructor caches the view's
 * menu, overlay, session, camera and partner references. YC subscribes to three of the view's ball
 * events and hands RC, the derived lesson body, to MC. AD builds a two-option panel, waits 0.5 s,
 * then shows it and the menu. Closing the menu runs GD, NC and Close; picking an option or calling
 * ZC ends in FD, which disposes and then invokes the callback given to YC. Dispose unsubscribes,
 * releases the notification and choice session, and calls the derived SC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ATB : IDisposable
    {
        /// <summary>
        /// Set once to 7 in the static constructor and passed by TC as the layer argument of every
        /// RSB it creates.
        /// </summary>
        protected static readonly int AB;

        static ATB()
        {
            AB = 7;
        }

        readonly GLD menu;

        readonly Action onClosed;

        protected readonly VMD DB;

        readonly Action onFirstChoice;

        protected readonly MSB FB;

        protected readonly TSB GB;

        protected readonly SM HB;

        protected readonly VRC IB;

        readonly Action onSecondChoice;

        protected readonly QD KB;

        VD notification;

        QD marker;

        protected VTB c;

        protected string[] OB;

        Action onDisposed;

        SM choiceSession;

        /// <summary>
        /// Copies the view's references once, so later changes to the view's properties are not
        /// seen by this lesson.
        /// </summary>
        protected ATB(TSB view, Action onClosed = null)
        {
            GB = view;

            this.onClosed = onClosed;

            menu = view.XB;

            DB = view.YB;

            FB = view.ZB;

            HB = view.AC;

            IB = view.BC;

            KB = view.CC;
        }

        /// <summary>
        /// Used by lessons that offer two options; these callbacks run only from ChooseFirst and
        /// ChooseSecond.
        /// </summary>
        protected ATB(TSB view, Action onClosed, Action onFirstChoice, Action onSecondChoice) : this(view, onClosed)
        {
            this.onFirstChoice = onFirstChoice;

            this.onSecondChoice = onSecondChoice;
        }

        protected static RSB TC(Vector3 position)
        {
            return new RSB(AB, position);
        }

        protected static PSB UC(SM session, VL target, RSB pointer)
        {
            return new PSB(session, target, pointer);
        }

        protected static void WC() { }

        protected static void XC()
        {
            ES.MB.LD().WB(0);
        }

        /// <summary>
        /// Stores onDone for FD and adds OC, PC and QC to UB, VB and WB. Dispose removes exactly
        /// these three handlers, so each YC call should be matched by one Dispose; calling YC twice
        /// would subscribe twice.
        /// </summary>
        public void YC(Action onDone = null)
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            onDisposed = onDone;

            GB.UB += OC;

            GB.VB += PC;

            GB.WB += QC;

            MC.CB(0.1f).GB(RC).FB(null);
        }

        /// <summary>
        /// Unsubscribes before releasing the notification and choice session, then lets the derived
        /// class clean up through SC.
        /// </summary>
        public void Dispose()
        {
            menu.JB();

            GB.UB -= OC;

            GB.VB -= PC;

            GB.WB -= QC;

            UJ.AB(notification);

            PM.AB((WD<SM>)choiceSession);

            SC();
        }

        /// <summary>
        /// Hides the menu, calls IB.NC and the derived SC, then hands FD to NJ with 1.7f, so the
        /// lesson still ends through FD.
        /// </summary>
        protected void ZC()
        {
            GD();

            IB.NC();

            SC();

            NJ.AB(1.7f).BB(FD);
        }

        protected void BD()
        {
            ZJ.EB(marker, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, HideMarker);
        }

        void ShowMenu()
        {
            HD();

            menu.OB();

            menu.RB();
        }

        protected void DD()
        {
            marker = FB.FB;

            marker.EM = -(float)VG.BB(VG.BB(117f));

            ZJ.VB(marker, 1, false);

            marker.LM(0);

            ZJ.JB(marker, null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, VG.BB(VG.BB(20f)), null, null, null, iTween.LoopType.none, null, null);
        }

        /// <summary>
        /// Only one notification exists at a time. An existing one has its tweens stopped by ZJ.XB
        /// and is disposed before the new label is built.
        /// </summary>
        protected void ED(string text)
        {
            if (RK.GB(notification))
            {
                ZJ.XB(notification, true);

                notification.Dispose();
            }

            notification = VD.LR("NotificationLabel", text, XQ.AO.WB(0.4f, Color.black), FNB.EB, null,
                new QG((float)NG.BB(NG.BB(480f)), (float)OG.BB(OG.BB(410f))), 0, null,
                UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 20, 0.9f, 0f, default(CCText.BoundingMode));

            // The label starts at half its created size. For example, a scale of (2,2,2) starts at
            // (1,1,1), and the original scale is passed to ZJ.UB with 0.2f.
            var scale = notification.YL;

            notification.YL = scale * 0.5f;

            ZJ.UB(notification, null, scale, 0.2f, iTween.EaseType.linear, null);

            ZJ.FB(notification, null, iTween.EaseType.linear, true, null, null, 0.2f, null, WG.BB(WG.BB(164f)), null, iTween.LoopType.none, null);

            ZJ.EB(notification, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, FadeOutNotification);
        }

        /// <summary>
        /// Dispose runs first, so the onDone callback sees a lesson with no subscriptions left.
        /// </summary>
        protected void FD()
        {
            Dispose();

            HG.BB(onDisposed);
        }

        protected void GD()
        {
            menu.JB();

            menu.MB(null);

            menu.QB();
        }

        protected abstract void RC(Action next);

        /// <summary>
        /// Continues at once when there is no notification or its CM is false. Otherwise its tweens
        /// are stopped, and next runs only from the completion callback, after the notification is
        /// released.
        /// </summary>
        protected virtual void NC(Action next)
        {
            if (SD.HR(notification, null) || !notification.CM)
            {
                next();

                return;
            }

            ZJ.XB(notification, true);

            ZJ.EB(notification, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
            {
                UJ.AB(notification);

                next();
            });
        }

        protected virtual void OC(FJD a) { }

        protected virtual void PC(FJD a) { }

        protected virtual void QC(FJD a) { }

        protected void HD()
        {
            menu.NB(OnMenuClosed);
        }

        protected abstract void SC();

        /// <summary>
        /// c is assigned in AD only after its 0.5 s wait, so this handler relies on that step
        /// having run.
        /// </summary>
        void ChooseFirst()
        {
            c.NB(FD);

            onFirstChoice();
        }

        void ChooseSecond()
        {
            c.NB(FD);

            onSecondChoice();
        }

        void HideMarker()
        {
            marker.KM(0);
        }

        /// <summary>
        /// Coroutine that takes OB as the option labels. It wires ChooseFirst and ChooseSecond to
        /// the two options and creates choiceSession, which Dispose releases. onShown runs only
        /// after ShowMenu, inside the callback passed to c.LB.
        /// </summary>
        protected IEnumerator AD(Action onShown)
        {
            DB.VL = PTB.XB;

            KB.VL = PTB.YB;

            WTB choices = new WTB(18, 9, FB, OB, null, null, null, WG.BB(WG.BB(13f)));

            choices.VB(UG.CB(new UG(180, 165)), ChooseFirst);

            choiceSession = new TM(XQ.BP.AB, XQ.WQ.FP.GD, null).RB();

            choices.WB(new UG(64, 142), choiceSession.VB, FR.CB);

            choices.UB(UG.CB(new UG(532, 168)), ChooseSecond);

            yield return new WaitForSeconds(0.5f);

            c = new VTB(choices, FB);

            c.LB(0.4f, new QG((float)NG.BB(NG.BB(155f)), (float)WNF.NB),
                MG.CB(new MG(155, 250)), 0, iTween.EaseType.easeOutQuad, () =>
                {
                    Dalvitro.Unity.TTT.Runtime.BD.YC.IB();

                    ShowMenu();

                    onShown();
                });
        }

        /// <summary>
        /// Registered by HD. GD hides the menu first, and NC clears the notification before Close
        /// disposes the lesson and calls onClosed.
        /// </summary>
        void OnMenuClosed()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            GD();

            NC(Close);
        }

        void FadeOutNotification()
        {
            ZJ.EB(notification, 0f, 1f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, DisposeNotification);
        }

        void DisposeNotification()
        {
            UJ.AB(notification);
        }

        void Close()
        {
            Dispose();

            onClosed();
        }
    }
}
