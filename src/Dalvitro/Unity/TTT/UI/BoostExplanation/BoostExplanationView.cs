/*
 * Shows a modal black panel that explains the boost button. OnPrepare builds the overlay group,
 * the panel and the text label. OnDisplay dims the screen through a modal token and slides the
 * panel in from the right. AnimateOut fades and disposes the token and slides the panel a further
 * screen width left, passing the given action on to that move. OnDispose releases the token and
 * then the widgets, children before their group.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using static Dalvitro.Unity.TTT.Assets.Fonts;
using static Dalvitro.Unity.TTT.UI.Widget.ScreenComponents;
using static Dalvitro.Unity.TTT.Widgets.Fade;

namespace Dalvitro.Unity.TTT.UI.BoostExplanation
{
    public class BoostExplanationView : View<BoostExplanationPresenter>, IBoostExplanationView, IBoostExplanationPresentable
    {
        readonly int Z = 20;
        /// <summary>
        /// One screen width, which is the distance the panel travels on each slide.
        /// </summary>
        readonly int xOffset = YScreen.width;
        OverlayGroup instance;
        Panel panel;
        Label label;
        BoostMeterController boostMeter;
        Action onClose;
        IModalToken fadeToken;

        public BoostExplanationView(BoostExplanationPresenter presenter, Action onClose, BoostMeterController boostMeterController) : base(presenter)
        {
            presenter.View = this;
            boostMeter = boostMeterController;
            this.onClose = onClose;
        }

        public void AnimateOut(Action oc)
        {
            fadeToken.FadeOutAndDispose(0, 0.4f);
            panel.MoveBy(0f, iTween.EaseType.linear, iTween.LoopType.none, null, UnityEngine.Space.Self, 0.4f, -xOffset, null, null, oc);
        }

        public void TapBoostToLeave(Action oc)
        {
            // onClose runs before the slide-out starts, not after it ends.
            onClose.InvokeIfNotNull();
            AnimateOut(oc);
        }

        protected override void OnDisplay(Action oc)
        {
            fadeToken = GoModalWithGraphic(0f, 0.4f);
            CentreOffscreenRight(panel);
            // The panel is placed offscreen right again before moving, so the slide by -xOffset
            // always ends with it centred.
            panel.MoveBy(0f, iTween.EaseType.linear, iTween.LoopType.none, null, UnityEngine.Space.Self, 0.4f, -xOffset, null, null, oc);
            boostMeter.Display(0);
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup("BoostExplanation", zOrder: Z);
            panel = instance.AddBlackPanel(20, 7, new Point(), Z + 1, "BoostExplanationView");

            var instanceSize = panel.Size;
            float instanceWidth = instanceSize.Width;
            CentreOffscreenRight(panel);

            // The label is inset by a tenth of the panel width on each side. For example, an
            // 800-wide panel gives x 80 and width 640.
            float x = instanceWidth / 10;
            float width = instanceWidth - (x * 2);
            label = Label.Create("TextLabel", "When you see BOOST flashing, tap it to apply a burst of speed and spin!", font: BradleyHandBold, fontSize: (float)(SY)35f,
                parent: panel, position: new Point(x, (float)(SY)90f), zindex: Z + 2, width: width, alignment: TextAlignment2.Left);
        }

        /// <summary>
        /// Centres the target on screen, then pushes it one screen width right. For example, screen
        /// width 1024 and panel width 800 give x = 1024 + 112 = 1136.
        /// </summary>
        void CentreOffscreenRight(IOverlay target) => target.LocalPosition = new Point(xOffset + (YScreen.width - target.Size.Width) / 2, (YScreen.height - target.Size.Height) / 2);

        protected override void OnDispose()
        {
            fadeToken.DisposeIfNotNull();
            label.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }
    }
}
