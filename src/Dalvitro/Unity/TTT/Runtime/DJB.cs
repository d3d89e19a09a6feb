/*
 * Builds and animates the panel shown for a locked event: a background, a title, two centered
 * paragraphs and a "continue" button that calls the constructor's callback. LB must run first,
 * because it creates the controller and both SM panels and attaches every element to that
 * controller. After that, KB plays the entry tween and JB the exit tween on the controller, and
 * Dispose releases the panels and the controller. In this document XIB drives it: it calls LB,
 * then KB, and then JB from either of its close paths.
 */
using System;
using CatlikeCoding.TextBox;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DJB : IDisposable
    {
        private readonly int _index;
        private readonly QD _initParam;
        /// <summary>
        /// Handed to the "continue" button in AddTexts; XIB passes its OnContinuePressed here.
        /// </summary>
        private readonly Action _onCloseButtonClick;
        /// <summary>
        /// Parent for everything HJB.HB, AddBackground, AddTitle and AddTexts create; it is null
        /// until LB runs.
        /// </summary>
        private KI _controller;
        private SM _eventDescriptionPanel;
        private SM _panel;

        public DJB(int a, QD b, Action c)
        {
            _index = a;
            _initParam = b;
            _onCloseButtonClick = c;
        }

        private static void AddTitle(QD a)
        {
            // The title uses depth 3, between the background at depth 0 and the texts and button
            // at depth 4.
            const string name = "EventTypeTitle";
            const string key = "locked";
            VYB font = XQ.AO.WN.XC;
            QG anchor = UG.CB(new UG(430f, 3f));
            const YM style = YM.IB;
            const float depth = 3f;
            RND.LR(name, key, font, anchor, a, depth, 1f, style);
        }

        private static void AddBackground(QD a)
        {
            var unlit = new Material(XQ.BP.AP.NB);
            unlit.SetTexture("_MainTex", XQ.WQ.FP.DP.AB);
            unlit.SetTexture("_SubTex", XQ.WQ.FP.DP.DB);
            unlit.SetFloat("_XVert", VG.BB(VG.BB(212f)));
            const string name = "Panel";
            QG centerAnchor = UG.CB(new UG(0f, 74f));
            QD initParam = a;
            EZB.LR(centerAnchor, 19, 10, unlit, name, initParam, 0f, null);
        }

        /// <summary>
        /// All three elements share x 434 and stack downward at y 150, 200 and 280, so the
        /// paragraphs are 50 apart and the button sits 80 below the second paragraph.
        /// </summary>
        private static void AddTexts(QD a, Action b)
        {
            const string name1 = "Paragraph1";
            QD initParam = a;
            QG centerAnchor = UG.CB(new UG(434f, 150f));
            const TextAlignment alignment = TextAlignment.Center;
            const TextAnchor anchor = TextAnchor.UpperCenter;
            const float depth = 4f;
            XD font = XQ.AO.NC;
            const float scale = 0.9f;
            const float lineHeight = 20f;
            VD.LR(name1, "Sorry, but this event is locked!", font, null, initParam, centerAnchor, depth, null, anchor,
                alignment, lineHeight, scale, null, default(CCText.BoundingMode));
            const string name2 = "Paragraph2";
            QD initParam2 = a;
            QG centerAnchor2 = UG.CB(new UG(434f, 200f));
            const TextAlignment alignment2 = TextAlignment.Center;
            const TextAnchor anchor2 = TextAnchor.UpperCenter;
            const float depth2 = 4f;
            XD font2 = XQ.AO.NC;
            const float scale2 = 0.9f;
            const float lineHeight2 = 20f;
            VD.LR(name2, "You unlock events by winning\nin Career Mode. Best get busy!", font2, null,
                initParam2, centerAnchor2, depth2, null, anchor2, alignment2, lineHeight2, scale2, null,
                default(CCText.BoundingMode));
            const string name3 = "continue";
            QD initParam3 = a;
            QG centerAnchor3 = UG.CB(new UG(434f, 280f));
            const float depth3 = 4f;
            const YM style = YM.IB;
            VYB buttonFont = XQ.AO.WN.HD;
            // The button element that RND.LR returns is passed to JI.JB together with b, the close
            // callback.
            JI.JB(RND.LR(name3, "continue", buttonFont, centerAnchor3, initParam3, depth3, 1f, style), b);
        }

        /// <summary>
        /// Exit path: a 0.4 s easeInQuad tween on the controller toward -WNF.OB, with a passed to
        /// JI.QB alongside it. XIB.Close supplies its close callback as a.
        /// </summary>
        public void JB(Action a)
        {
            JI.QB(_controller, null, iTween.EaseType.easeInQuad, null, null, 0.4f, (float)(-WNF.OB), null, null,
                iTween.LoopType.none, a, null);
            ES.MB.FD().WB(0f);
        }

        public void KB(Action a)
        {
            SLD.DB("");
            // EM and FM are reset before the 0.5 s easeInOutQuad tween, so each showing starts
            // from the same place even after JB has moved the controller.
            UpdatePosition();
            JI.QB(_controller, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, null, OG.BB(OG.BB(60f)), null,
                iTween.LoopType.none, a, null);
            ES.MB.GD().WB(0f);
        }

        public void Dispose()
        {
            PM.AB<SM>(_panel);
            PM.AB<SM>(_eventDescriptionPanel);
            UJ.AB(_controller);
        }

        public void LB()
        {
            // Created before anything else because HJB.HB and each Add method take it as their
            // parent.
            _controller = new KI("EventDetails", null, null, null, null, 0f);
            _controller.VM = 1f;
            _eventDescriptionPanel = new TM(XQ.BP.BB, XQ.WQ.FP.CD, null).RB();
            _panel = new TM(XQ.BP.AB, XQ.WQ.FQ.DQ.PB, null).RB();
            HJB.HB(_controller, _index, _initParam, _panel, true);
            AddBackground(_controller);
            AddTitle(_controller);
            AddTexts(_controller, _onCloseButtonClick);
            UpdatePosition();
        }

        private void UpdatePosition()
        {
            // EM is set from 142 and FM from the negated value derived from 600; both LB and KB
            // apply these values.
            _controller.EM = NG.BB(NG.BB(142f));
            _controller.FM = -OG.BB(OG.BB(600f));
        }
    }
}
