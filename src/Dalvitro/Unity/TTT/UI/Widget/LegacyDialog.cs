/*
 * Wraps a Dialogue in a view with a modal fade backdrop, sounds and input control. OnPrepare
 * disables input and builds the dialogue with an empty page, and subclasses supply the real page
 * through UpdateContent. OnDisplay slides the dialogue open, starts the fade one z step below it,
 * and re-enables input once the slide ends. CloseDialog reverses this, and with autoDispose set it
 * disposes the view after the caller's callback.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using Point = Dalvitro.Unity.Point;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class LegacyDialog : View<NullPresenter>, ILegacyDialog
    {
        private readonly bool autoDispose;
        private readonly int panelHeight;
        private readonly int panelWidth;
        private readonly Point position;
        protected readonly ILegacyDialogTranslations translations;

        private Dialogue dialog;

        private Fade.IModalToken fadeToken;

        protected LegacyDialog(ILegacyDialogTranslations translations, bool autoDispose, int panelWidth, int panelHeight)
            : base(new NullPresenter())
        {
            this.translations = translations;
            this.autoDispose = autoDispose;
            this.panelWidth = panelWidth;
            this.panelHeight = panelHeight;

            // The x value shrinks by 18 for each panel-width unit before the PX conversion. For
            // example, the default width of 18 gives 500 - 18·19 = 158.
            position = new Point(
                (float)(PX)(float)(500 - 18 * (panelWidth + 1)),
                (float)(SY)95f
            );
        }

        protected void CloseDialog(Action onComplete)
        {
            DisableInput();

            DeregisterBackButtonAction();

            // The caller's callback and any auto-dispose run only after the close slide ends. The
            // sound and the fade-out start immediately.
            dialog.Close(() =>
            {
                onComplete.InvokeIfNotNull();
                if (autoDispose)
                {
                    Dispose();
                }
            });

            Sfx.Effects.OptionsOverlayClose().Play();

            fadeToken?.FadeOutAndDispose();
        }

        protected override void OnDisplay(Action oc)
        {
            dialog.Open(() =>
            {
                EnableInput();
                oc();
            });

            Sfx.Effects.OptionsOverlayOpen().Play();
            fadeToken = Fade.GoModalWithGraphic(alpha: .8f, zOrder: ZOrder);
        }

        protected override void OnDispose()
        {
            dialog.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            DisableInput();
            // The dialogue sits one z step above this view, so it is above the fade backdrop
            // created at ZOrder.
            dialog = Dialogue.Create(
                panelWidth, panelHeight,
                new EmptyContent(),
                position,
                layer: UnityLayers.OrthoGui,
                zOrder: ZOrder + 1,
                name: "ServiceExplanation"
            );
        }

        protected void UpdateContent(Content content)
        {
            dialog.SwapContent(content);
        }
    }
}
