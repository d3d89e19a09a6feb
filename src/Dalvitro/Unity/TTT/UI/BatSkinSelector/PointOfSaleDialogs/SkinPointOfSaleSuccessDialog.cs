/*
 * Shows the dialog that confirms a skin purchase: a panel with an upper-cased new-skin title, the
 * skin's name, body text filled with the player name, a continue button and a rotating preview of
 * the bought skin. The constructor builds every widget. Show slides the panel in and starts the
 * rotation; once the slide finishes, it enables input and plays the purchase and applause sounds.
 * The continue button disables input and runs the caller's callbacks. Closing or hiding slides the
 * panel out with a sound and disposes it when the tween ends.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.PointOfSaleDialogs
{
    public class SkinPointOfSaleSuccessDialog : IPointOfSaleSuccessDialog
    {
        private readonly int batIndex;
        private readonly BatSkinVM batSkinVm;
        private readonly IInstance instance;
        private readonly Layer layer;
        private readonly Panel panel;
        private readonly IBatSkinSelectorTranslations translations;
        private RotatingBat rotatingBat;
        /// <summary>
        /// Empty delegate so OnContinue can be called before Show; each Show call appends the
        /// caller's handler.
        /// </summary>
        private Action onContinue = () => { };

        public SkinPointOfSaleSuccessDialog(float zOrder, int batIndex, string playerName, IBatSkinSelectorTranslations translations, BatSkinVM batSkinVm,
            Layer layer = null)
        {
            // Fields are assigned before the Create helpers run, because those helpers read the
            // bat index, skin view model, translations and layer from them.
            this.batIndex = batIndex;
            this.translations = translations;
            this.batSkinVm = batSkinVm;
            this.layer = layer;

            instance = new OverlayGroup("SkinPointOfSaleSuccessDialog", null, new PPoint(0, 0), null, null, zOrder);

            panel = instance.AddVerticalRedBlackPanel(0.35f, false, 18, 11, 0, new Point((float)(SX)160f, -YScreen.height), "Vertical Red Black Panel");

            CreateTitle();
            CreateBatName();
            // The purchased-body translation is a format string that is filled with the player
            // name.
            CreateBody(translations.SkinPurchasedBody.Text.Fill(playerName));
            CreateContinue();
            CreateBatRotation();
        }

        public void CloseAndDispose()
        {
            panel.MoveTo(null, iTween.EaseType.linear, true, null, 0.4f, null, YScreen.height, null, iTween.LoopType.none, Dispose);

            Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// Unlike the offer dialog, there is no back-listener registration or retained material to
        /// undo, so only the widgets and bat preview are disposed.
        /// </summary>
        public void Dispose()
        {
            instance.DisposeIfNotNull();

            rotatingBat.DisposeIfNotNull();
        }

        /// <summary>
        /// Delegates to CloseAndDispose, so hiding also slides out with the close sound instead of
        /// fading.
        /// </summary>
        public void HideAndDispose()
        {
            CloseAndDispose();
        }

        public void Show(Action onContinue)
        {
            this.onContinue += onContinue;

            Effects.OptionsOverlayOpen().Play();

            // Input is enabled, and the purchase and applause sounds play, only after the slide in
            // finishes.
            panel.MoveTo(null, iTween.EaseType.linear, true, null, 0.4f, null, (float)(SY)140f, null, iTween.LoopType.none, () =>
            {
                Context.Input.Enable();

                Effects.SkinPurchase().Play();
                Crowd.ApplauseLarge().Play(0.3f);
            });

            rotatingBat.Start();
        }

        private void CreateBatName()
        {
            Label.Create("Title", batSkinVm.Name, font: Fonts.CooperBlackBt, fontSize: (float)(SX)40f, parent: panel, position: new SPoint(422, 77),
                         zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (float)(SX)370f, textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center,
                         overflowX: TextOverflowX.Hidden, tracking: (float)(SX)4f);
        }

        private void CreateBatRotation()
        {
            // Previews the purchased skin by its id and defaults to the bat-selector layer when
            // none was given.
            rotatingBat = new RotatingBat(batIndex, panel, new SPoint(110, 196), new SSize(210, 240), skinIndex: batSkinVm.Id, layer: layer ?? Layers.BatSelector);
        }

        private void CreateBody(string body)
        {
            Label.Create("Body", body, font: Fonts.BradleyHandBold, fontSize: (float)(SX)30f, parent: panel, position: new SPoint(422, 166),
                         zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (float)(SX)400f, textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center,
                         overflowX: TextOverflowX.Visible);
        }

        private void CreateContinue()
        {
            panel.AddContinueButton(translations.Continue.Text, OnContinue, GuiPivotPoints.BottomRight, new SPoint(430, 284));
        }

        private void CreateTitle()
        {
            // Uses the award style with a default font and Aposiopesis overflow, then stretches
            // the created label vertically by a factor of 1.2.
            Label.Create("Title", translations.NewSkin.Text.ToUpper(), Styles.Award, default(IFont), (float)(SX)70f, panel, new SPoint(140, 13), default(float?),
                         4, null, null, null, null, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Aposiopesis)
                 .SetLocalScaleY(1.2f);
        }

        /// <summary>
        /// Disables input before running the continue callbacks; this handler does not close or
        /// dispose the dialog itself.
        /// </summary>
        private void OnContinue()
        {
            Context.Input.Disable();

            onContinue();
        }
    }
}
