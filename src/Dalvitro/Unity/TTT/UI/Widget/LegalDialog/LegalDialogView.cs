/*
 * Shows a modal dialog built from a LegalDialogContent, with an icon, a title, wrapped body text
 * and two clickable labels. OnPrepare builds every element under an OverlayGroup and parks that
 * group just above the screen. OnDisplay disables input, fades in a modal backdrop and slides the
 * group down to the vertical centre, shifted by offsetY. It re-enables input after half a second.
 * AnimateOut fades the backdrop, slides the group off the top, and disposes the view before
 * running the caller's callback. Depths are relative to Z: the backdrop sits at Z - 3, the group
 * at Z - 2 and the content at Z.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using YScreen = Lanrimex.Unity.Core.YScreen;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.LegalDialog
{
    public sealed class LegalDialogContent
    {
        public ITexturino Icon { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// Used when a caller leaves the size unset; the value is scaled through SX when the body
        /// label is created.
        /// </summary>
        public float BodyFontSize { get; set; } = 25;

        public string LeftButtonLabel { get; set; }
        public string RightButtonLabel { get; set; }

        public Action LeftButtonAction { get; set; }
        public Action RightButtonAction { get; set; }
    }

    public class LegalDialogView<TPresenter> : View<TPresenter>, ILegalPresentable, ILegalDialog where TPresenter : IDisposable
    {
        /// <summary>
        /// Base depth for the dialog; the backdrop and the root group are placed 3 and 2 below it.
        /// </summary>
        protected readonly float Z;

        private readonly LegalDialogContent content;
        private readonly float offsetY;

        /// <summary>
        /// Root group that is moved on and off the screen; in OnPrepare its size is set to match
        /// the panel.
        /// </summary>
        private OverlayGroup instance;

        protected Panel panel;
        private IInstance icon;
        private IMaterialis iconMaterial;
        private IInstance titleText;
        private IInstance bodyText;
        private IInstance leftButton;
        private IInstance rightButton;

        /// <summary>
        /// Assigned only in OnDisplay, so it is null if the dialog was prepared but never
        /// displayed.
        /// </summary>
        private Fade.IModalToken fadeToken;

        /// <summary>
        /// Creates a text label with a 328 by 100 box collider so the whole button area takes
        /// clicks. topLeft is the button's corner and the label is anchored at its centre. With a
        /// scale of 1, a topLeft of (20, 386) puts the centre at (184, 436).
        /// </summary>
        private static IOverlay CreateButton(string name, string text, Action onClick, IInstance parent,
            Point topLeft, float zOrder, bool silver = false)
        {
            Point size = new SPoint(328f, 100f);

            var label = Label.Create(name, text, silver ? Styles.TitleSilver : Styles.TitleBlue, null, (SX)60f, parent,
                topLeft + new Point(size.x * 0.5f, size.y * 0.5f), zindex: zOrder, textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center, tracking: (SX)6f);

            var collider = label.AddComponent<BoxCollider>();
            // Shifts the collider by -10 on y relative to the label's centre; its size matches the
            // button area.
            collider.center = new SPoint(0f, -10f);
            collider.size = size;

            // The listener's arguments are ignored, and the action is invoked with none.
            label.AddClickListener((i, v) => onClick());

            return label;
        }

        /// <summary>
        /// Half the panel width, set in OnPrepare; used as the x position of the icon, the title,
        /// the body and the right button's left edge.
        /// </summary>
        protected float HorizontalCentre { get; private set; }

        protected LegalDialogView(TPresenter presenter, LegalDialogContent content, float zOrder = 15, float offsetY = 0)
            : base(presenter)
        {
            this.content = content;
            this.offsetY = offsetY;
            Z = zOrder;

            // Back-button handling is switched off for this modal.
            DisableBackButtonSupport();
        }

        protected override void OnDisplay(Action oc)
        {
            // Input stays off until the chain below has run the display callback.
            DisableInput();

            fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.8f, Z - 3);

            // Slides the group from its parked position to the vertical centre, and a larger
            // offsetY moves it up by that scaled amount. For example, a screen height of 1080, a
            // group height of 600 and an offsetY of 0 give y = 240.
            instance.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: 0.4f,
                y: (YScreen.height - instance.Size.Height) / 2 - (float)(SY)offsetY);

            Effects.OptionsOverlayOpen().Play();

            // The 0.5 s wait outlasts the 0.4 s slide, so the display callback and the re-enabled
            // input both come after the dialog has settled.
            Chains.Start
                .Wait(0.5f)
                .Then(oc)
                .Then(EnableInput)
                .Run();
        }

        protected override void OnDispose()
        {
            titleText.DisposeIfNotNull();
            bodyText.DisposeIfNotNull();

            // fadeToken may still be null here when OnDisplay never ran.
            fadeToken.DisposeIfNotNull();

            leftButton.DisposeIfNotNull();
            rightButton.DisposeIfNotNull();

            icon.DisposeIfNotNull();
            iconMaterial.DisposeIfNotNull();
            panel.DisposeIfNotNull();

            instance.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup(content.Title, null, null, zOrder: Z - 2);

            // as soon as we add a child instance, the overall size will be based on that instance's size,
            // so after adding the Panel the instance will be the same size as the Panel.
            panel = Panel.CreateBlack(Point.zero, 22, 16, instance, "Panel");

            // grab the panel's size, since we'll need it to position other elements later
            var panelSize = panel.Size;
            HorizontalCentre = panelSize.Width * 0.5f;

            // ICON
            iconMaterial =
                new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, content.Icon).Retain();

            icon = Graphic.Create(iconMaterial.Material, new SSize(120f, 121f), name: "Icon",
                position: new Point(HorizontalCentre, 0), zOrder: Z, parent: panel);

            // TITLE
            titleText = Label.Create("Title", content.Title, font: Fonts.CooperBlackBt, fontSize: (SX)40f, zindex: Z, parent: panel,
                position: new Point(HorizontalCentre, (SY)66f), alignment: TextAlignment2.Center,
                textAnchor: TextAnchor2.TopCenter, tracking: (SX)4f);

            // BODY TEXT
            var panelWidth = panel.Size.Width;

            // The body wraps within the panel width minus a scaled 80, which leaves a margin on
            // both sides of the centred text.
            bodyText = Label.Create("Body", content.Body, font: Fonts.BradleyHandBold, fontSize: (SX)content.BodyFontSize, parent: panel,
                position: new Point(HorizontalCentre, (SY)135f), textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped, zindex: Z, width: panelWidth - (float)(SX)80f);

            // Buttons don't have z-offset so they don't appear on top of the frame
            leftButton = CreateButton("LeftButton", content.LeftButtonLabel, content.LeftButtonAction, panel, new SPoint(20f, 386f), Z, true);
            // The right button's left edge is 42 scaled units right of the centre, on the same row
            // as the silver left button.
            rightButton = CreateButton("RightButton", content.RightButtonLabel, content.RightButtonAction, panel,
                new Point(HorizontalCentre + (float)(SX)42f, (SY)386f), Z);

            // Resize the overlay to match the panel - the panel is in a AnchorOverlay so it will resize
            // dynamically, but this overlay needs to match.
            instance.Size = panel.Size;

            // Reposition the instance so it's off-screen and can easily be centered
            instance.CentreHorizontallyOnScreen(null, iTween.EaseType.linear);
            // Parks the group fully above the top edge, with y at minus its height, so OnDisplay
            // can slide it into view.
            instance.Y = -instance.Size.Height;
        }

        public void AnimateOut(Action onComplete)
        {
            // The null-conditional call covers a dialog that was never displayed, because no fade
            // token exists then.
            fadeToken?.FadeOutAndDispose();
            instance.MoveOffScreenTop(null, iTween.EaseType.easeInOutQuad, 0.4f, onComplete: () =>
                {
                    // Dispose runs before onComplete, so the callback always sees this view
                    // already torn down.
                    Dispose();
                    onComplete();
                });
            Effects.OptionsOverlayClose().Play();
        }
    }
}
