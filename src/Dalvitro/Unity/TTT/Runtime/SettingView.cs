/*
 * Builds settings sheets. WEF is the shared base: its static helpers create a slider with a value
 * label, a toggle flanked by two labels, and decorated panels. Its DQ and EQ call RM or SM on the
 * sheet XH and then the BT or CT hook. Subclasses create XH and their controls in NS and release
 * them in FR, so NS must run before DQ or EQ touch XH. XEF lays out three audio panels whose 0 to
 * 10 sliders write back into a JNB.GNB object, and YEF hosts an XDC inside its sheet and forwards
 * the BT and CT hooks to it.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class WEF :
        KVE<NTF>,
        VDB,
        QCB,
        IDisposable
    {
        protected OD XH;

        protected WEF() : base(new NTF()) { }

        /// <summary>
        /// Continues straight away; this base adds no step before next.
        /// </summary>
        protected override void MS(Action next) =>
            next();

        protected override void FR() { }

        protected override void NS() { }

        /// <summary>
        /// The slider spans min to max and starts at value. Its label starts empty and is rewritten
        /// from each MB notification through UJ.PB.
        /// </summary>
        protected static RNB IHB(OD parent, HM atlas, int min, int max, float value) {
            var slider = new RNB(
                "Slider",
                parent,
                MG.CB(new MG(360f, 36f)),
                atlas,
                3f,
                NG.BB(NG.BB(240f)),
                min,
                max,
                YQ.VB,
                YQ.XB,
                YQ.WB,
                YQ.CB,
                true,
                true
            );

            var label = YHC.XR(
                "Value",
                string.Empty,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(26f)),
                parent,
                MG.CB(new MG(350f, 58f)),
                null,
                3f + YHC.JU(0.1f),
                null,
                Color.white,
                null,
                NG.BB(NG.BB(50f)),
                null,
                GHC.UpperRight,
                XHC.Right,
                ZHC.Baseline,
                null, null, null,
                NG.BB(NG.BB(2f)),
                null, null, null, null, null, null,
                false
            );

            // The handler is attached before NB is assigned, so if setting NB raises MB, the label
            // is filled with the starting value.
            slider.MB += v =>
                label.DU = UJ.PB(v, 0).ToString();

            slider.NB = value;

            return slider;
        }

        /// <summary>
        /// The label for the current state is white and the other grey: with isOn true, the right
        /// label is white and the left grey.
        /// </summary>
        protected static SNB JHB(OD parent, HM atlas, String leftText, String rightText, bool isOn) {
            var toggle = new SNB(
                "Toggle",
                parent,
                MG.CB(new MG(400f, 36f)),
                atlas,
                3f,
                isOn
            );

            var leftLabel = YHC.XR(
                "LeftLabel",
                leftText,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(26f)),
                parent,
                MG.CB(new MG(395f, 58f)),
                null,
                3f + YHC.JU(0.1f),
                null,
                isOn ? Color.grey : Color.white,
                null,
                NG.BB(NG.BB(200f)),
                null,
                GHC.UpperRight,
                XHC.Right,
                ZHC.Baseline,
                null, null, null,
                NG.BB(NG.BB(2f)),
                null, null, null, null, null, null,
                false
            );

            var rightLabel = YHC.XR(
                "RightLabel",
                rightText,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(26f)),
                parent,
                MG.CB(new MG(524f, 58f)),
                null,
                3f + YHC.JU(0.1f),
                null,
                isOn ? Color.white : Color.grey,
                null,
                NG.BB(NG.BB(115f)),
                null,
                GHC.UpperLeft,
                XHC.Left,
                ZHC.Baseline,
                null, null, null,
                NG.BB(NG.BB(2f)),
                null, null, null, null, null, null,
                false
            );

            // Both labels get IU before the colour change and HU after it. The colours follow the
            // new state, not the isOn passed in.
            toggle.JB += on => {
                leftLabel.IU();

                rightLabel.IU();

                if (on) {
                    leftLabel.QT = Color.grey;
                    rightLabel.QT = Color.white;
                }
                else {
                    leftLabel.QT = Color.white;
                    rightLabel.QT = Color.grey;
                }

                leftLabel.HU();

                rightLabel.HU();
            };

            // Tapping a label sets the toggle directly: the left label picks off and the right
            // label picks on.
            ZH.JB(leftLabel, () =>
                toggle.KB = false);

            ZH.JB(rightLabel, () =>
                toggle.KB = true);

            return toggle;
        }

        /// <summary>
        /// Uses CHC.CT and its own pair of colours; KHB is the same apart from CHC.ET and a
        /// different colour pair.
        /// </summary>
        protected static CHC GFB(OD parent, HM atlas, String name, float top, OH icon, String text, Action onInfo = null, bool hasInfo = false) {
            var panel = CHC.CT(MG.CB(new MG(0f, top)), 19, 3, parent, name, 1f);

            DecoratePanel(panel, atlas, icon, LJ.FB(136f, 129f, 131f, 255f), LJ.FB(13f, 13f, 13f, 255f), text, onInfo, hasInfo);

            return panel;
        }

        /// <summary>
        /// The title uses text as both its object name and its content. When hasInfo is false the
        /// method returns before the Info icon exists, so onInfo is then ignored.
        /// </summary>
        static void DecoratePanel(OD parent, HM atlas, OH icon, Color textColor, Color color, String text, Action onInfo = null, bool hasInfo = false) {
            LL.XR(atlas.OB, icon, null, "Icon", MG.CB(new MG(-22f, 18f)), null, 2f, parent, 1f, default(MM), 1f);

            YHC.XR(
                text,
                text,
                null,
                LQ.JN.DB,
                NG.BB(NG.BB(45f)),
                parent,
                MG.CB(new MG(37f, 64f)),
                null,
                2f + YHC.JU(0.1f),
                null,
                color,
                null,
                NG.BB(NG.BB(265f)),
                null,
                GHC.UpperLeft,
                XHC.Left,
                ZHC.Baseline,
                null, null, null,
                NG.BB(NG.BB(1f)),
                textColor,
                null, null, null, null, null,
                false
            );

            if (!hasInfo)
                return;

            var info = LL.XR(atlas.OB, YQ.PB, null, "Info", MG.CB(new MG(638f, 20f)), null, 2f, parent, 1f, default(MM), 1f);

            ZH.KB(info, onInfo);
        }

        protected static CHC KHB(OD parent, HM atlas, String name, float top, OH icon, String text, Action onInfo = null, bool hasInfo = false) {
            var panel = CHC.ET(MG.CB(new MG(0f, top)), 19, 3, parent, name, 1f);

            DecoratePanel(panel, atlas, icon, LJ.FB(202f, 143f, 145f, 255f), LJ.FB(71f, 0f, 0f, 255f), text, onInfo, hasInfo);

            return panel;
        }

        /// <summary>
        /// Creates the root object that subclasses store in XH and build their panels under.
        /// </summary>
        protected static OD LHB(OD parent, String name, IG position) =>
            new AI(name, null, position, parent, null, 2f);

        /// <summary>
        /// XH must already exist, which the NS overrides shown here ensure. The BT hook runs after
        /// RM.
        /// </summary>
        public void DQ() {
            XH.RM(0f);

            BT();
        }

        public void EQ() {
            XH.SM(0f);

            CT();
        }

        protected virtual void BT() { }

        protected virtual void CT() { }

        /// <summary>
        /// The default never calls callback; the subclasses shown here override it to pass a
        /// string.
        /// </summary>
        public virtual void CQ(Action<String> callback) { }
    }

    public sealed class XEF :
        WEF
    {
        readonly HM atlas;

        readonly JNB.GNB settings;

        readonly OD parent;

        readonly IG position;

        readonly CEF texts;

        CHC ambientPanel,
            ballPanel,
            musicPanel;

        RNB ambientSlider,
            ballSlider,
            musicSlider;

        /// <summary>
        /// Only stores its arguments; the sheet, panels and sliders are built later in NS.
        /// </summary>
        public XEF(OD parent, HM atlas, IG position, JNB.GNB settings, CEF texts) {
            this.parent = parent;

            this.atlas = atlas;

            this.position = position;

            this.settings = settings;

            this.texts = texts;
        }

        public override void CQ(Action<String> callback) =>
            callback(texts.DB.IB);

        /// <summary>
        /// Releases the children before their sheet: sliders first, then panels, then the atlas
        /// through EM.AB, and XH last.
        /// </summary>
        protected override void FR() {
            IJ.AB(ambientSlider);

            IJ.AB(ballSlider);

            IJ.AB(musicSlider);

            IJ.AB(ambientPanel);

            IJ.AB(ballPanel);

            IJ.AB(musicPanel);

            EM.AB<HM>(atlas);

            IJ.AB(XH);
        }

        protected override void NS() {
            XH = LHB(parent, "AudioSheet", position);

            // Rows are spaced by step from a top of 34: if step were 100, the panels would sit at
            // 34, 134 and 234.
            var step = UM.KB(100, 110);

            var top = 34;

            // Music and ball use KHB while ambient uses GFB, so the middle row has the other panel
            // style.
            musicPanel = KHB(XH, atlas, "MusicPanel", top, YQ.LB, texts.CB.IB);

            ambientPanel = GFB(XH, atlas, "AmbientPanel", top + step, YQ.IB, texts.AB.IB);

            ballPanel = KHB(XH, atlas, "BallPanel", top + step * 2, YQ.JB, texts.BB.IB);

            // All three sliders run from 0 to 10 and start from the stored setting.
            musicSlider = IHB(musicPanel, atlas, 0, 10, settings.CB);

            ambientSlider = IHB(ambientPanel, atlas, 0, 10, settings.AB);

            ballSlider = IHB(ballPanel, atlas, 0, 10, settings.BB);

            // Each slider change writes straight into settings; this class has no separate save
            // step.
            musicSlider.MB += v =>
                settings.CB = v;

            ambientSlider.MB += v =>
                settings.AB = v;

            ballSlider.MB += v =>
                settings.BB = v;
        }
    }

    public sealed class YEF :
        WEF
    {
        readonly XDC events;

        readonly OD parent;

        readonly IG position;

        public YEF(OD parent, IG position, XDC events) {
            this.parent = parent;

            this.position = position;

            this.events = events;
        }

        /// <summary>
        /// Passes on whatever events.OB returns, before returning.
        /// </summary>
        public override void CQ(Action<String> callback) {
            var n = events.OB();

            callback(n);
        }

        /// <summary>
        /// Runs the base hook and then events.LB; CT does the same with events.NB.
        /// </summary>
        protected override void BT() {
            base.BT();
            events.LB();
        }

        /// <summary>
        /// events is released before the sheet XH that hosts it.
        /// </summary>
        protected override void FR() {
            IJ.AB(events);

            IJ.AB(XH);
        }

        protected override void CT() {
            base.CT();
            events.NB();
        }

        protected override void NS() {
            XH = LHB(parent, "EventSheet", position);

            // events.KB must point at the new sheet before the KC chain runs on events.PB and
            // events.MB.
            events.KB = XH;

            KC.EB(events.PB).GB(events.MB).FB(null);
        }
    }
}
