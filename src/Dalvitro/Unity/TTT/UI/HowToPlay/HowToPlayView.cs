/*
 * Shows a how-to-play overlay for one event: a sliding black panel with the event picture, a
 * mascot picture, medal thresholds and description text, plus a separate continue button.
 * OnPrepare builds every widget and parks the panel a full screen height off screen. OnDisplay
 * fades in a modal backdrop and slides the panel in. Continuing, by the button or the back action,
 * calls the supplied callback, slides everything out, then disposes the view. Materials retained
 * in OnPrepare are released in OnDispose, together with the overlay group and the fade token.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;

using TextAnchor2 = Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;
using TextAlignment2 = Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
using TextOverflowX = Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX;

namespace Dalvitro.Unity.TTT.UI.HowToPlay
{
    public class HowToPlayView : View<NullPresenter>, IHowToPlay
    {
        /// <summary>
        /// Runs on every continue, from the button or the back action, before the exit animation
        /// starts.
        /// </summary>
        [NotNull]
        private readonly Action onContinue;

        [NotNull]
        private readonly IHowToPlayTranslations translations;

        [NotNull]
        private readonly HowToPlayVM vm;

        /// <summary>
        /// This and the other unmarked widget and material fields are assigned only in OnPrepare,
        /// so OnDisplay and AnimateOut rely on OnPrepare having run first.
        /// </summary>
        private ClearPanel continuePanel;

        private IMaterialis eventMaterial;

        /// <summary>
        /// Assigned in OnDisplay, so it stays null if the view is animated out without ever being
        /// displayed.
        /// </summary>
        [CanBeNull]
        private Fade.IModalToken fadeToken;

        private OverlayGroup instance;

        private Panel panel;

        private IMaterialis pauseMaterial;

        private IMaterialis pictureMaterial;

        private IMaterialis wiffWaffMaterial;

        /// <summary>
        /// Registering OnContinue here makes the back action behave exactly like pressing the
        /// continue button.
        /// </summary>
        public HowToPlayView(HowToPlayVM vm, Action onContinue, IHowToPlayTranslations translations) : base(new NullPresenter())
        {
            this.vm = vm;
            this.onContinue = onContinue;
            this.translations = translations;

            RegisterBackButtonAction(OnContinue);
        }

        [NotNull]
        private static ClearPanel CreateContinuePanel(IInstance parent, Action onClick)
        {
            return ClearPanel.CreateContinue(onClick, (PY)(40), null, parent);
        }

        private static Panel CreatePanel(IInstance parent)
        {
            return Panel.CreateBlack(new SPoint(88, 0f), 22, 15, parent);
        }

        /// <summary>
        /// Only blocks[0] and blocks[1] are read, so blocks needs at least two entries or indexing
        /// throws; any further entries are ignored. Each block supplies its own Y, while the X
        /// positions and widths are fixed here.
        /// </summary>
        private static void CreateText(IInstance parent, string title, string eventTitle, string wiffWaffSays, HowToPlayDescriptionBlock[] blocks)
        {
            Label.Create("Title", title, Styles.TitleSilver, null, (SX)(102), parent, new SPoint(15, -17), null,
                5f + Label.AddZIndexDebugValue(), null, null, null, (SX)(775), null, TextAnchor2.MiddleLeft,
                TextAlignment2.Left, TextOverflowX.ScaledThenHidden, 10.045455f, strokeSize: (SX)(4.08f));

            Label.Create("Event Title", eventTitle, font: Fonts.CooperBlackBt, fontSize: (SX)(46), parent: parent, position: new SPoint(328, 107),
                zindex: 5f + Label.AddZIndexDebugValue(), width: (SX)(430), textAnchor: default(TextAnchor2), alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.ScaledThenHidden, tracking: (SX)(4.6f));

            // This text sits to the right of the event picture at 430 wide, while Text_2 is 290
            // wide, which leaves room for the mascot picture placed at x 622.
            Label.Create("Text_1", blocks[0].Text, font: Fonts.BradleyHandBold, fontSize: (SX)(24), parent: parent, position: new SPoint(330, blocks[0].Y),
                zindex: 5f + Label.AddZIndexDebugValue(), color: Color.white, width: (SX)(430), textAnchor: TextAnchor2.TopLeft, alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Visible, minSize: 0.85f);

            Label.Create("Wiff Waff says", wiffWaffSays, font: Fonts.CooperBlackBt, fontSize: (SX)(32), parent: parent, position: new SPoint(328, 330),
                zindex: 5f + Label.AddZIndexDebugValue(), width: (SX)(280), textAnchor: default(TextAnchor2), alignment: TextAlignment2.Left, overflowX: TextOverflowX.ScaledThenHidden,
                tracking: (SX)(3.2f));

            Label.Create("Text_2", blocks[1].Text, font: Fonts.BradleyHandBold, fontSize: (SX)(24), parent: parent, position: new SPoint(327, blocks[1].Y), zindex: 5f + Label.AddZIndexDebugValue(),
                color: Color.white, width: (SX)(290), textAnchor: TextAnchor2.TopLeft, alignment: TextAlignment2.Left, overflowX: TextOverflowX.Visible, minSize: 0.85f);
        }

        /// <summary>
        /// Input is disabled and the back action deregistered first, so nothing can start a second
        /// exit during the 0.4 s slide. Input comes back in the tween callback just before oc runs,
        /// and oc may be null.
        /// </summary>
        public void AnimateOut([CanBeNull] Action oc = null)
        {
            DisableInput();
            DeregisterBackButtonAction();
            panel.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, YScreen.height, null, iTween.LoopType.none, () =>
            {
                EnableInput();
                oc.InvokeIfNotNull();
            });

            // Uses the same 0.4 s as the panel slide and the fade, so all three finish together.
            continuePanel.AnimateOut(0, 0.4f);

            Sfx.Effects.OptionsOverlayClose().Play();

            // Guards the case where OnDisplay never ran and no fade token exists.
            if(fadeToken == null)
                return;

            fadeToken.FadeOutAndDispose(0, 0.4f);
        }

        /// <summary>
        /// Input stays disabled until the slide ends. The continue button animates in only after
        /// the panel arrives, so it cannot be pressed mid-animation, and oc is invoked last.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            DisableInput();

            // The backdrop uses this view's ZOrder, while the overlay group sits at ZOrder + 1, so
            // the panel draws above the fade.
            fadeToken = Fade.GoModalWithGraphic(0, 0.4f, 0.8f, ZOrder);

            // Waits 0.1 s, then slides for 0.5 s from its parked position to SY(80).
            panel.MoveTo(0.1f, iTween.EaseType.easeOutQuad, true, null, 0.5f, null, (SY)(80), null, iTween.LoopType.none, () =>
            {
                continuePanel.AnimateIn(0, 0.4f);
                EnableInput();
                oc();
            });

            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        /// <summary>
        /// Releases each of the four materials retained in OnPrepare, then disposes the overlay
        /// group and any fade token.
        /// </summary>
        protected override void OnDispose()
        {
            pictureMaterial.ReleaseIfNotNull();
            eventMaterial.ReleaseIfNotNull();
            pauseMaterial.ReleaseIfNotNull();
            wiffWaffMaterial.ReleaseIfNotNull();

            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Uses ZOrder + 1 so every widget parented here draws above the modal fade that
            // OnDisplay creates.
            instance = new OverlayGroup("HowToPlayView", null, new PPoint(0, 0), null, null, ZOrder + 1);

            pauseMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.PauseScreenForegroundAtlas).Retain();
            pictureMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.HowToPlayAtlas).Retain();
            wiffWaffMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, AssetRepo.Instance.Textures.WiffWaffCheeky).Retain();

            // The panel must exist before the graphics, medals and labels below, since they are
            // all parented to it.
            panel = CreatePanel(instance);

            // The event picture's texture is chosen by vm.EventIndex, unlike the fixed atlases
            // above.
            eventMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, textures.TimesUpEvent(vm.EventIndex)).Retain();
            ScreenComponents.AddGraphic(panel, eventMaterial.Material, null, new SPoint(8, 12), null, Vector3.zero, 2, name: "Event Graphic");

            ScreenComponents.AddGraphic(panel, wiffWaffMaterial.Material, null, new SPoint(622, 266), null, Vector3.zero, 2, name: "Wiff Waff Graphic").Scale = 0.9f;

            // Must run after pictureMaterial is created, because the medal icons are drawn with
            // it.
            CreateMedalThresholds();

            CreateText(panel, vm.Title, vm.EventTitle, translations.WiffWaffSays.Text, vm.Description);

            continuePanel = CreateContinuePanel(instance, OnContinue);

            // Parks the panel one screen height off screen. OnDisplay brings it to SY(80), and
            // AnimateOut sends it to +YScreen.height, the opposite side.
            panel.Y = -YScreen.height;
        }

        /// <summary>
        /// MedalThresholdsViewModel turns the three thresholds from vm into display strings and X
        /// positions for each icon and label. The icons share y 206, and the texts share y 228
        /// beside or under them.
        /// </summary>
        private void CreateMedalThresholds()
        {
            var viewModel = new MedalThresholdsViewModel(vm.BronzeThreshold, vm.SilverThreshold, vm.GoldThreshold);

            var ypos = 206;

            Graphic.Create(pictureMaterial.Material, Atlases.HowToPlayAtlas.Bronzesml, null, "BronzeMedal", new SPoint(viewModel.BronzeMedalX, (float) ypos), null, 5, panel, 1, 0, 1);
            Graphic.Create(pictureMaterial.Material, Atlases.HowToPlayAtlas.Silversml, null, "SilverMedal", new SPoint(viewModel.SilverMedalX, (float) ypos), null, 5, panel, 1, 0, 1);
            Graphic.Create(pictureMaterial.Material, Atlases.HowToPlayAtlas.Goldsml, null, "GoldMedal", new SPoint(viewModel.GoldMedalX, (float) ypos), null, 5, panel, 1, 0, 1);

            ypos = 228;

            Label.Create("BronzeText", viewModel.Bronze, font: Fonts.BradleyHandBold, fontSize: (SX)(28), parent: panel, position: new SPoint(viewModel.BronzeTextX, ypos),
                         zindex: 5f + Label.AddZIndexDebugValue(), color: Color.white, width: (SX)(87.9f), textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left,
                         overflowX: TextOverflowX.ScaledThenHidden);
            Label.Create("SilverText", viewModel.Silver, font: Fonts.BradleyHandBold, fontSize: (SX)(28), parent: panel, position: new SPoint(viewModel.SilverTextX, ypos),
                         zindex: 5f + Label.AddZIndexDebugValue(), color: Color.white, width: (SX)(87.9f), textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left,
                         overflowX: TextOverflowX.ScaledThenHidden);
            Label.Create("GoldText", viewModel.Gold, font: Fonts.BradleyHandBold, fontSize: (SX)(28), parent: panel, position: new SPoint(viewModel.GoldTextX, ypos),
                         zindex: 5f + Label.AddZIndexDebugValue(), color: Color.white, width: (SX)(87.9f), textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left,
                         overflowX: TextOverflowX.ScaledThenHidden);
        }

        /// <summary>
        /// The callback runs before the exit animation. Dispose is passed as AnimateOut's
        /// completion, so the view is torn down only after the 0.4 s slide finishes.
        /// </summary>
        private void OnContinue()
        {
            onContinue();
            AnimateOut(Dispose);
        }
    }
}
