/*
 * Shows a dialog for a locked skin that has no purchase option: a panel with a title, body text, a
 * locked icon, a rotating bat preview and a close button. The constructor builds every widget and
 * retains a material. Show slides the panel in, registers the decline handler with the back
 * listener and starts the bat rotation, then re-enables input once the slide ends. The close
 * button and the back action both route through OnDecline, which disables input, pops the back
 * handler and runs the caller's decline callbacks. CloseAndDispose slides the panel out and
 * HideAndDispose fades it, and each runs Dispose when its tween completes.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Atlases;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.PointOfSaleDialogs
{
    public class NullSkinPointOfSaleOfferDialog : IPointOfSaleOfferDialog
    {
        private readonly INativeBackListener backListener;
        private readonly IInstance instance;
        private readonly IMaterialis materialis;
        private readonly Panel panel;
        private RotatingBat rotatingBat;
        /// <summary>
        /// Starts as an empty delegate so OnDecline can invoke it even if Show was never called;
        /// each call to Show appends one more caller handler.
        /// </summary>
        private Action onDecline = () => { };

        public NullSkinPointOfSaleOfferDialog(float zOrder, int batIndex, IBatSkinSelectorTranslations translations, ushort skinIndex,
            INativeBackListener backListener, Layer layer = null)
        {
            this.backListener = backListener;

            instance = new OverlayGroup("SkinPointOfSaleOfferDialog", null, new PPoint(0, 0), null, null, zOrder);

            // The panel is created at a vertical position of negative screen height, and Show and
            // CloseAndDispose tween it from there.
            panel = instance.AddVerticalRedBlackPanel(0.35f, false, 18, 11, 0, new Point((float)(SX)160f, -YScreen.height), "Vertical Red Black Panel");

            panel.AddCloseButton(panel.Material, OnDecline, GuiPivotPoints.TopRight, null, null, 2, new SPoint(593, -23));

            // Retained here and released in Dispose; the locked icon graphic draws with this
            // material.
            materialis = new Materialis(AssetRepo.Instance.Shaders.AlphaSelfIllumAlphaCombine, AssetRepo.Instance.Textures.Atlases.BatSkinSelector).Retain();

            CreateTitle(translations.SkinLockedTitle.Text);
            CreateBody(translations.SkinLockedNoBuyOptionBody.Text);
            CreateIconGraphic();
            CreateBatRotation(batIndex, skinIndex, layer);
        }

        public void CloseAndDispose()
        {
            Context.Input.Disable();

            // Input stays disabled during the slide out, and Dispose runs as the tween's
            // completion callback, so teardown happens only after the motion ends.
            panel.MoveTo(null, iTween.EaseType.linear, true, null, 0.4f, null, YScreen.height, null, iTween.LoopType.none, Dispose);

            Sfx.Effects.OptionsOverlayClose().Play();
        }

        public void Dispose()
        {
            // Detaches OnDecline, which Show pushed, from the back listener before the material
            // and widgets are released.
            backListener.EnsureNot(OnDecline);

            materialis.Release();

            instance.DisposeIfNotNull();

            rotatingBat.DisposeIfNotNull();
        }

        public void HideAndDispose()
        {
            Context.Input.Disable();

            // Fades the panel to zero alpha instead of sliding it and plays no close sound;
            // Dispose runs when the fade completes.
            panel.FadeTo(0, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, Dispose);
        }

        public void Show(Action onAccept, Action onDecline)
        {
            // Input stays off during the slide in and is re-enabled only by the tween's completion
            // callback, so the close button and back action cannot fire mid-animation.
            Context.Input.Disable();

            this.onDecline += onDecline;

            // Makes a native back action behave like the close button; OnDecline pops this
            // registration again.
            backListener.Push(OnDecline);

            panel.MoveTo(null, iTween.EaseType.linear, true, null, 0.4f, null, (float)(SY)140f, null, iTween.LoopType.none, Context.Input.Enable);

            Sfx.Effects.SkinSelect().Play();

            rotatingBat.Start();
        }

        private void CreateBatRotation(int batIndex, ushort skinIndex, Layer layer)
        {
            var size = new SSize(210, 240);

            // Falls back to the bat-selector layer when the constructor received no layer.
            rotatingBat = new RotatingBat(batIndex, panel, new SPoint(110, 178), size, skinIndex: skinIndex, layer: layer ?? Layers.BatSelector);
        }

        private void CreateBody(string body)
        {
            Label.Create("Body", body, default(Style), Fonts.BradleyHandBold, (float)(SX)30f, panel, new SPoint(422, 214), null,
                         2 + Label.AddZIndexDebugValue(0.1f), null, null, null, (float)(SX)407f, null, TextAnchor2.MiddleCenter, TextAlignment2.Center,
                         TextOverflowX.Visible, null, null, null, null, null, null, 0.8f, 0.8f);
        }

        private void CreateIconGraphic()
        {
            panel.AddGraphic(materialis.Material, Atlases.BatSkinSelectorAtlas.LockedIcon, new SPoint(421, -50), zOrder: 2, alpha: 1, pivot: GuiPivotPoints.MiddleCentre);
        }

        private void CreateTitle(string title)
        {
            Label.Create("Title", title, font: Fonts.CooperBlackBt, fontSize: (float)(SX)40f, parent: panel, position: new SPoint(422, 110),
                         zindex: 2 + Label.AddZIndexDebugValue(0.1f), width: (float)(SX)390f, textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center,
                         overflowX: TextOverflowX.Hidden, strokeSize: (float)(SX)4f);
        }

        /// <summary>
        /// Shared by the close button and the back listener. It disables input, unregisters itself
        /// from the back listener, then runs the decline callbacks added by Show; it does not close
        /// or dispose the dialog itself.
        /// </summary>
        private void OnDecline()
        {
            Context.Input.Disable();

            backListener.Pop(OnDecline);

            onDecline();
        }
    }
}
