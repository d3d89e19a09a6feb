/*
 * Renders the rate-us dialog and forwards its buttons and back key to RateUsPresenter. OnPrepare
 * builds a root overlay group holding a black panel with a close button, picture, title, body,
 * rate and email labels and five stars, plus a never panel when the view model asks. It then moves
 * the panel one screen height off screen. OnDisplay slides the panel in under a modal fade. The
 * animate-out methods block input, drop the back handler, slide the whole group away and then hand
 * the view model's source to the presenter's callback.
 */
using System;
using System.Collections;
using UnityEngine;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Devices;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.RateUs
{
    public class RateUsView : View<RateUsPresenter>, IRateUs, IRateUsPresentable
    {
        /// <summary>
        /// This is the vertical position of the rate and email button row inside the panel.
        /// </summary>
        private const float MarginY = 350;

        private const int StarCount = 5;
        private readonly IRateUsTranslation translation;

        private readonly RateUsVM vm;
        /// <summary>
        /// This is the root overlay. Animate-out moves this group rather than the panel, so the
        /// never panel, which is parented here too, leaves with it.
        /// </summary>
        private OverlayGroup instance;
        private IMaterialis material;

        /// <summary>
        /// The token is taken in AnimateIn and faded out in AnimateOut, so animate-out expects
        /// animate-in to have run.
        /// </summary>
        private IModalToken modalToken;
        /// <summary>
        /// This field stays null unless the view model requests the never panel, and AnimateIn
        /// branches on that.
        /// </summary>
        private ClearPanel neverPanel;
        private Panel panel;

        public RateUsView(RateUsVM vm, RateUsPresenter presenter, IRateUsTranslation translation) : base(presenter)
        {
            this.vm = vm;
            this.translation = translation;
            presenter.View = this;
            // The back button acts like the close button until AnimateOutThen deregisters it.
            RegisterBackButtonAction(presenter.OnRequestedClose);
        }

        public void AnimateOutDepletedThen(Action<string> action)
        {
            Audio.Sfx.Effects.Depleted().Play();
            AnimateOutThen(action);
        }

        public void AnimateOutPositiveFeedbackThen(Action<string> action)
        {
            Audio.Sfx.Effects.PositiveFeedback().Play();
            AnimateOutThen(action);
        }

        public void AnimateOutThen(Action<string> action)
        {
            // Input is blocked and back deregistered before the slide, so a second choice cannot
            // start while the panel leaves.
            DisableInput();
            DeregisterBackButtonAction();
            AnimateOut(() => action(vm.Source));
        }

        public void LaunchEmail(IDevice device)
        {
            // The email body is filled with the app version, the device model and code, and the
            // fixed platform string "Android".
            SL.Get<ICommunicationsAdapter>().OpenEmail(
                Config.EmailAddress,
                translation.EmailSubject.Text,
                translation.EmailBody.Text.Fill(
                    Config.Version,
                    device.Model,
                    device.Code,
                    "Android"
                )
            );
        }

        public void LaunchStore()
        {
            SL.Get<IMarketAdapter>().OpenStore();
        }

        protected override void OnDisplay(Action oc)
        {
            // Input stays off until the slide-in completes, and analytics is reported before any
            // animation.
            DisableInput();
            presenter.OnRequestedDisplay(vm.Source);
            // Calling the iterator method runs none of its body; Asynchronously is what drives it.
            AnimateIn(() =>
            {
                EnableInput();
                oc();
            }).Asynchronously();
        }

        protected override void OnDispose()
        {
            // This releases the material retained in OnPrepare, then disposes the widgets, each
            // only if it was created.
            material.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
            neverPanel.DisposeIfNotNull();
            panel.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup("RateUs", null, new Point(0, 0)) { Z = 21 };
            // The material is retained here and released in OnDispose.
            material = new Materialis(Shaders.AlphaSelfIllum, Textures.Atlases.RateUsAtlas).Retain();
            panel = CreatePanel();
            panel.AddCloseButton(panel.Material, presenter.OnRequestedClose, position: new SPoint(812, -25));
            CreatePicture();
            CreateTitle();
            CreateText();
            CreateButtons();
            CreateStars();
            if (vm.HasNeverPanel)
            {
                neverPanel = CreateNeverPanel();
            }
            // This starts the panel one screen height off screen, so AnimateIn can slide it to the
            // view model's target Y.
            panel.Y = -YScreen.height;
        }

        private IEnumerator AnimateIn(Action onComplete)
        {
            // The panel slides to the target Y over 0.4 s and the method waits 0.3 s. Without a
            // never panel it waits 0.1 s more and completes. Otherwise the never panel's own
            // animation calls onComplete.
            var targetY = vm.TargetY;
            modalToken = Fade.GoModal();
            panel.MoveTo(null, iTween.EaseType.easeOutQuad, null, null, 0.4f, y: targetY);
            Audio.Sfx.Effects.MatchWin().Play();
            yield return new WaitForSeconds(0.3f);


            if (neverPanel == null)
            {
                yield return new WaitForSeconds(0.1f);

                onComplete();
                yield break;
            }

            neverPanel.AnimateIn(onComplete: onComplete);
        }

        private void AnimateOut(Action onComplete)
        {
            // The fade is released before the slide, so the backdrop clears while the group moves.
            modalToken.FadeOutAndDispose();
            Audio.Sfx.Effects.OptionsOverlayClose().Play();
            instance.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, y: YScreen.height, onComplete: () =>
            {
                onComplete();
                // Input is re-enabled only after the callback, once the group has reached
                // YScreen.height.
                EnableInput();
            });
        }

        private void CreateButtons()
        {
            // The rate and email labels share this group, so the position computed below moves
            // them as a pair.
            var grp = new OverlayGroup("container", null, null, panel, null, 5 + Label.AddZIndexDebugValue(0.1f));
            var rateUsButton = Label.Create("RateButton", translation.RateUs.Text, Styles.TitleBlue,
                fontSize: (SX)48, parent: grp, position: new SPoint(0, 0),
                zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                textAnchor: TextAnchor2.MiddleRight,
                alignment: TextAlignment2.Right,
                overflowX: TextOverflowX.Hidden,
                tracking: (SX)3.072f
            ).MakeClickable(presenter.OnRequestedRateUs);
            var emailButton = Label.Create("EmailButton", translation.Email.Text, Styles.TitleBlue,
                fontSize: (SX)48, parent: grp, position: new SPoint(60, 0),
                zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                textAnchor: TextAnchor2.MiddleLeft,
                alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Hidden,
                tracking: (SX)3.072f
            ).MakeClickable(presenter.OnRequestedEmail);
            var totalWidth = rateUsButton.Size.Width + emailButton.Size.Width;
            // The rate label is right-anchored at the group origin and the email label
            // left-anchored 60 further, so this x centres the pair, gap included, at 525. For
            // example, widths 200 and 160 give x 515: rate spans 315 to 515 and email 575 to 735.
            grp.LocalPosition = new Point(
                (SX)215 + rateUsButton.Size.Width +
                ((SX)280 - totalWidth / 2.0f), (SY)MarginY);
        }

        private ClearPanel CreateNeverPanel()
        {
            const int width = 230;
            // The panel is 230 wide and 64 high, and it is parented to the root overlay rather
            // than the black panel.
            var clearPanel = ClearPanel.CreateSilverLeft(presenter.OnRequestedNever, translation.Never.Text, (SX)width, null, null, (SY)64,
                parent: instance);
            return clearPanel;
        }

        private Panel CreatePanel()
        {
            // The panel is parented to the root overlay, so moving instance on exit carries it
            // along.
            return Panel.CreateBlack(new PPoint(50, 76), 24, 12, instance);
        }

        private void CreatePicture()
        {
            Graphic.Create(material.Material, TTT.Atlases.RateUsAtlas.Picture, parent: panel, position: new SPoint(8, 12));
        }

        private void CreateStars()
        {
            const int startX = 470;
            // Indices 0 to 4 place stars at x 470, 495, 520, 545 and 570, all at y 84.
            for (var i = 0; i < StarCount; i++)
            {
                Graphic.Create(material.Material, TTT.Atlases.RateUsAtlas.Star, parent: panel,
                    name: "Star {0}".Fill(i), position: new SPoint(startX + i * 25, 84));
            }
        }

        private void CreateText()
        {
            // The body text is filled with the market adapter's name and wraps within a width of
            // 610.
            Label.Create("Body", translation.Body.Text.Fill(SL.Get<IMarketAdapter>().Name), null, Fonts.BradleyHandBold,
                fontSize: (SX)24,
                parent: panel,
                position: new SPoint(530, 140),
                zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                width: (SX)610,
                alignment: TextAlignment2.Center,
                textAnchor: TextAnchor2.MiddleCenter,
                overflowX: TextOverflowX.Wrapped
            );
        }

        private void CreateTitle()
        {
            // The title text comes from the view model, which picks the template by name length.
            Label.Create("Title", vm.TitleMessage(), Styles.TitleSilver,
                parent: panel,
                position: new SPoint(530, 80),
                zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                fontSize: (SX)48,
                width: (SX)630,
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Hidden,
                tracking: (SX)3.072f,
                leading: 11.52f);
        }
    }
}
