/*
 * Runs the modal language-options screen. OnPrepare builds the overlay, the black panel, the
 * title, the hidden apply panel and the flag grid. OnDisplay then fades in a modal backdrop and
 * slides the panel into place, keeping input off until the slide ends. Flag clicks go to the
 * presenter's RequestUpdateFlag. UpdateSelectedFlag moves the highlight, refreshes the stickers
 * and shows or hides the apply panel. Apply opens a yes/no dialog: yes sends the chosen Lang to
 * the presenter, and no closes the dialog. AnimateOut reverses the opening and disposal releases
 * the shared materials.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;

namespace Dalvitro.Unity.TTT.UI.OptionsLanguage
{
    public class OptionsLanguageView : View<OptionsLanguagePresenter>, IOptionsLanguage, IOptionsLanguagePresentable
    {
        private readonly List<FlagVM> flagsModels;
        private readonly IOptionsLanguageTranslations translations;
        private readonly OptionsLanguageVM vm;
        private ClearPanel applyPanel;
        /// <summary>
        /// Records the apply panel's intended visibility, so that repeated picks do not replay its
        /// entrance and OnApplyRequested can ignore clicks once it is hidden.
        /// </summary>
        private bool applyPanelIsShown;
        private IMaterialis borderMaterial;
        private Dialogue dialog;
        private Fade.IModalToken fadeToken;
        private List<FlagSticker> flags;
        private OverlayGroup instance;
        private Fade.IModalToken modalDialogFadeToken;
        private Panel panel;
        /// <summary>
        /// Tracks the pending choice. vm.SelectedFlagVM keeps the language that was active when the
        /// screen opened.
        /// </summary>
        private FlagVM selectedFlagVM;

        public OptionsLanguageView(OptionsLanguageVM vm, OptionsLanguagePresenter presenter,
            IOptionsLanguageTranslations translations) : base(presenter)
        {
            this.vm = vm;
            this.translations = translations;
            flagsModels = vm.FlagVM;
            selectedFlagVM = vm.SelectedFlagVM;
            presenter.View = this;
            RegisterBackButtonAction(presenter.OnRequestedClose);
        }

        public void AnimateOut(Action onComplete)
        {
            DeregisterBackButtonAction();
            DisableInput();
            fadeToken.FadeOutAndDispose(delay: 0f, time: 0.4f);
            // Slides the panel down by a full screen height, the reverse of OnDisplay's slide.
            panel.MoveTo(y: YScreen.height, onComplete: onComplete, time: 0.4f);
            Sfx.Effects.OptionsOverlayClose().Play();
            if (applyPanel == null)
            {
                return;
            }
            applyPanel.AnimateOut();
        }

        public void UpdateSelectedFlag(FlagVM flagVM)
        {
            // Disabling the old flag before enabling the new one means that picking the already
            // selected flag again leaves it enabled rather than dimmed.
            selectedFlagVM.SetDisable();
            selectedFlagVM = flagVM;
            flagVM.SetEnable();
            // Each sticker re-reads its own VM, so both the old and new selections redraw.
            foreach (var c in flags)
            {
                c.Update();
            }
            Sfx.Effects.SkinSelect().Play();
            AnimateClearPanel(flagVM);
        }

        protected override void OnDisplay(Action oc)
        {
            DisableInput();
            OptionsLanguagePresenter.TrackScreen();
            fadeToken = Fade.GoModal(delay: 0f, time: 0.4f, alpha: 0.6f,
                zOrder: ZOrder);
            // The panel starts at -YScreen.height + 100 (from CreatePanel) and eases to y 80.
            // Input and the oc callback wait for the 0.4 s tween to finish.
            panel.MoveTo(easeType: iTween.EaseType.easeOutQuad, y: (float)(PY)80,
                time: 0.4f, onComplete: () =>
                {
                    EnableInput();
                    oc();
                });
            Sfx.Effects.OptionsOverlayOpen().Play(0f);
        }

        protected override void OnDispose()
        {
            // The border material is released here because the stickers only borrow it. Each
            // sticker then releases its own flag material.
            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            borderMaterial.ReleaseIfNotNull();
            flags.ForEach(s => s.DisposeIfNotNull());
        }

        protected override void OnPrepare()
        {
            // The overlay sits at ZOrder + 1, just above the modal fade that OnDisplay creates at
            // ZOrder.
            instance = new OverlayGroup("OptionsLanguageView",
                position: new PPoint(0, 0), zOrder: ZOrder + 1f);
            // CreatePanel must run first, because the title and the flag stickers are parented to
            // panel.
            CreatePanel();
            CreateTitle();
            CreateApplyClearPanel();
            CreateFlagSelection();
            applyPanelIsShown = false;
        }

        private void AnimateClearPanel(FlagVM flagVM)
        {
            // Reference check against the flag active when the screen opened. Going back to it
            // hides Apply, since nothing would change. Any other flag shows the panel, but only on
            // the first such pick.
            if (flagVM == vm.SelectedFlagVM)
            {
                AnimatePanelOut();
            }
            else if (!applyPanelIsShown)
            {
                AnimatePanelIn();
            }
        }

        private void AnimatePanelIn()
        {
            applyPanelIsShown = true;
            // Stopping running tweens first keeps a half-finished opposite animation from fighting
            // this one.
            applyPanel.StopAllTweens();
            applyPanel.AnimateIn();
        }

        private void AnimatePanelOut()
        {
            applyPanelIsShown = false;
            applyPanel.StopAllTweens();
            applyPanel.AnimateOut();
        }

        private void CloseDialog(Action onComplete = null)
        {
            DisableInput();
            // Input comes back only after the dialog's close animation completes.
            dialog.Close(() =>
            {
                EnableInput();
                onComplete.InvokeIfNotNull();
            });
            Sfx.Effects.OptionsOverlayClose().Play(0f);
            modalDialogFadeToken.FadeOutAndDispose(delay: 0f, time: 0.4f);
        }

        private void CreateApplyClearPanel()
        {
            applyPanel = ClearPanel.CreateRight(OnApplyRequested, translations.Apply.Text,
                yFromBottom: (float)(SY)50,
                parent: instance,
                zOrder: 4);
        }

        private void CreateFlagSelection()
        {
            borderMaterial = new Materialis(shaders.AlphaSelfIllumAlphaCombine, TTT.Assets.Textures.Atlases.FlagExtras);
            borderMaterial.Retain();
            flags = new List<FlagSticker>();
            var index = 0;
            // Row-major fill: index 6 (Spanish) lands at row 1, column 2, which gives SPoint(50 +
            // 360, 115 + 105) = (410, 220).
            for (var row = 0; row < vm.FlagRows; row++)
            {
                for (var column = 0; column < vm.ColumnsPerRow; column++)
                {
                    var model = flagsModels[index++];
                    flags.Add(new FlagSticker(panel, borderMaterial, model,
                        new SPoint(50 + column * 180, 115 + row * 105), presenter.RequestUpdateFlag));
                }
            }
        }

        private void CreatePanel()
        {
            panel = Panel.CreateBlack(new SPoint(86,
                    -YScreen.height + (float)(SY)100), 22, 14, instance, "Panel");
            // The close button calls the same OnRequestedClose handler as the back button.
            Graphic.Create(panel.Material, new SSize(68, 68), UnityLayers.OrthoGui, "CloseButton",
                new SPoint(739, -26),
                new SPoint(0, 60), parent: panel, zOrder: 2)
                .MakeClickableWithAnimation(presenter.OnRequestedClose);
        }

        private void CreateTitle()
        {
            Label.Create("Title", translations.Title.Text, Styles.TitleSilver, null,
                (float)(SX)132,
                panel,
                new SPoint(24, 73),
                zindex: 6 + Label.AddZIndexDebugValue(),
                width: (float)(SX)700,
                textAnchor: TextAnchor2.TopCenter,
                alignment: TextAlignment2.Left,
                padding: 13,
                strokeSize: (float)(SX)5.28f);
        }

        private void OnAccept()
        {
            // Sends the pending selection, not the language the screen opened with.
            presenter.RequestApplyConfirmed(selectedFlagVM.Lang);
        }

        private void OnApplyRequested()
        {
            // Ignores Apply while the panel is hidden, which happens when the current selection
            // equals the original language.
            if (!applyPanelIsShown)
            {
                return;
            }
            DisableInput();
            dialog = Dialogue.Create(15, 10,
                new YesNoContent(translations.LanguageDialogueTitle.Text, translations.LanguageDialogueBody.Text,
                    OnAccept, OnDecline, showCloseButton: true), new PPoint(214, 132), zOrder: 31);
            // The dialog's fade sits at ZOrder + 10, above the screen's overlay at ZOrder + 1.
            modalDialogFadeToken = Fade.GoModalWithGraphic(delay: 0f, time: 0.4f, alpha: 0.9f,
                zOrder: ZOrder + 10);
            dialog.OpenDown(EnableInput);
            Sfx.Effects.OptionsOverlayOpen().Play(0f);
        }

        private void OnDecline()
        {
            CloseDialog();
        }
    }
}
