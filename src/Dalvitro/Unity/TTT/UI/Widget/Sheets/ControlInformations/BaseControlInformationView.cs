/*
 * Shows a modal information dialog over a fade. Subclasses assign dialog and graphic; display then
 * animates the content, blocks input while the dialog opens downward, and re-enables input before
 * signalling completion. AnimateOut plays the close, fades out and drops the back-button action,
 * and once the close finishes it disposes the content and the view and restores input.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using System;
    using Dalvitro.Unity.Extensions;
    using static Audio.Sfx;
    using Extensions;
    using UI.Translations.Screens.Widget;
    using Widgets;
    using Fade = Dalvitro.Unity.TTT.Widgets.Fade;

    public abstract class BaseControlInformationView : View<NullPresenter>, Interfaces.Ui.IControlInformation
    {
        protected readonly IControlsSheetTranslations translation;
        protected Dialogue dialog;
        private Fade.IModalToken fadeToken;
        protected InformationContent graphic;

        protected BaseControlInformationView(IControlsSheetTranslations translation)
            : base(new NullPresenter())
        {
            this.translation = translation;
        }

        protected void AnimateOut()
        {
            // A view whose dialog was never assigned neither opens nor closes; display and close
            // both return early.
            if (this.dialog == null)
            {
                return;
            }

            this.dialog.Close(
                              () =>
                              {
                                  this.graphic.DisposeIfNotNull();
                                  Dispose();
                                  EnableInput();
                              });

            Effects.OptionsOverlayClose().Play();
            fadeToken.FadeOutAndDispose();
            DeregisterBackButtonAction();
        }

        protected override void OnDisplay(Action oc)
        {
            if (this.dialog == null)
            {
                return;
            }

            this.graphic.Animate();

            // The fade token is kept so that AnimateOut or disposal can remove the modal fade.
            fadeToken = Fade.GoModalWithGraphic();
            DisableInput();
            dialog.OpenDown(
                            () =>
                            {
                                EnableInput();
                                oc();
                            });

            Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            this.dialog.DisposeIfNotNull();
            this.fadeToken.DisposeIfNotNull();
            this.graphic.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
        }
    }
}
