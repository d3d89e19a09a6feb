using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using Lanrimex.Unity.Core;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Color = UnityEngine.Color;

namespace Dalvitro.Unity.TTT.UI.OptionsCredits
{
    public class OptionsCreditsView : View<OptionsCreditsPresenter>, IOptionsCredits, IOptionsCreditsPresentable
    {
        readonly IOptionsCreditsTranslations translations;
        /// <summary>
        /// This is assigned only in OnDisplay. AnimateOut uses it without a check, so it relies on
        /// the view having been displayed.
        /// </summary>
        IModalToken fadeToken;
        OverlayGroup instance;
        IMaterialis material;
        Panel panel;
        Label adsLabel;
        ToggleSwitch adsToggle;
        IMaterialis toggleMaterial;

        public OptionsCreditsView(OptionsCreditsPresenter presenter, IOptionsCreditsTranslations translations) : base(presenter)
        {
            this.translations = translations;
            // The presenter needs this reference so that its close and ads-revoke handlers can
            // call AnimateOut and ForceEnableAdsToggle.
            presenter.View = this;

            // The back button follows the same close path as the close button on the panel.
            RegisterBackButtonAction(presenter.OnRequestedClose);
        }

        public void AnimateOut(Action onComplete)
        {
            // Removing the back action first stops a second back press from starting another close
            // during the slide.
            DeregisterBackButtonAction();

            DisableInput();

            // Both the backdrop and the panel use 0.4 s, matching the entry timing. The
            // presenter's disposal and return happen in onComplete, at the end of the slide.
            fadeToken.FadeOutAndDispose(0, .4f);
            instance.MoveTo(y: YScreen.height, easeType: iTween.EaseType.easeInQuad, time: .4f, onComplete: onComplete);
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        public void ForceEnableAdsToggle() => adsToggle.Value = true;

        protected override void OnDisplay(Action oc)
        {
            // Input stays off until the slide-in finishes. After that, input is re-enabled before
            // the caller's completion runs.
            DisableInput();

            OptionsCreditsPresenter.TrackScreen();

            // The modal backdrop fades to 0.8 alpha behind the panel.
            fadeToken = GoModal(alpha: .8f, time: .4f);
            instance.MoveTo(y: ((PY)0), easeType: iTween.EaseType.easeOutQuad, time: .4f, onComplete: () =>
            {
                EnableInput();
                oc();
            });
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            // Releases the fade token, both retained materials and the widget tree, with the root
            // group last.
            fadeToken.DisposeIfNotNull();
            toggleMaterial.DisposeIfNotNull();
            material.DisposeIfNotNull();
            adsToggle.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // The root group must exist first, because the panel is parented to it.
            instance = new OverlayGroup(name: nameof(OptionsCreditsView), position: new PPoint(0, 0));
            material = new Materialis(
                shader: Shaders.AlphaSelfIllum,
                texturino: Textures.Atlases.CreditsAtlas
            ).Retain();

            // The panel is created before the other widgets because they are all parented to it.
            // The atlas material above is needed by the picture and buttons.
            CreatePanel();
            CreatePicture();

            CreateTitle();
            CreateStrap();
            // The three link buttons sit in one row at y 112, spaced 115 apart (447, 562, 677).
            CreateButton(447.SX(), CreditsAtlas.Website, OptionsCreditsPresenter.RequestedWebsite);
            CreateButton(562.SX(), CreditsAtlas.Twitter, OptionsCreditsPresenter.RequestedTwitter);
            CreateButton(677.SX(), CreditsAtlas.Facebook, OptionsCreditsPresenter.RequestedFacebook);
            CreatePrivacyPolicy();
            CreateTargetedAdsToggle();
            CreateVersion();
            CreateLanrimex();

            // The group starts at -height and OnDisplay moves it to 0, so the first slide enters
            // from off screen.
            instance.Y = -YScreen.height;
        }

        void CreateButton(float x, Sprite sprite, Action onClick)
        {
            Graphic.Create(material: material.Material, sprite: sprite, name: "Button", position: new Point(x, 112.SY()), zOrder: 6, parent: panel)
                .MakeClickable(onClick: onClick);
        }

        void CreatePanel()
        {
            panel = Panel.CreateBlack(new SPoint(50f, 76f), 24, 15, instance, zIndex: 1);

            // The close button draws with the panel's own material rather than the credits atlas.
            Graphic.Create(panel.Material, new SSize(68, 68), UnityLayers.OrthoGui, "CloseButton", new SPoint(816f, -26), new SPoint(0, 60), zOrder: 2, parent: panel)
                .MakeClickableWithAnimation(onClick: presenter.OnRequestedClose);
        }

        void CreatePicture()
        {
            Graphic.Create(material: material.Material, name: "Picture", position: new SPoint(8, 12), sprite: CreditsAtlas.Picture, zOrder: 5, parent: panel);
        }

        void CreateStrap() => Label.Create(
            name: "Strap", text: translations.Strap.Text, font: Fonts.CooperBlackBt, fontSize: 40.SX(),
            parent: panel, position: new SPoint(610, 52), zindex: 6 + Label.AddZIndexDebugValue(0.1f), width: 400.SX(),
            textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped
        );

        void CreateTitle() => Label.Create(
            name: "Title", text: translations.Title.Text, fontSize: 132.SX(), style: Styles.TitleSilver, parent: panel, position: new SPoint(13, 66),
            zindex: 6 + Label.AddZIndexDebugValue(0.1f), padding: 13, width: 790.SX(), textAnchor: TextAnchor2.TopLeft, alignment: TextAlignment2.Left, overflowX: TextOverflowX.Scaled,
            strokeSize: 5.28f.SX()
        );

        void CreatePrivacyPolicy() => Label.Create(
            name: "PrivacyPolicy", text: translations.PrivacyPolicy.Text, fontSize: 35.SX(), style: Styles.TitleBlue, parent: panel,
            position: new SPoint(610, 292), zindex: 6 + Label.AddZIndexDebugValue(0.1f), width: 271.0714f.SX(), textAnchor: TextAnchor2.BottomCenter,
            alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped
        ).MakeClickable(OptionsCreditsPresenter.RequestedPrivacyPolicy);

        /// <summary>
        /// The version text is a translated template filled with Config.Version.
        /// </summary>
        void CreateVersion() => Label.Create(
            name: "Version", text: translations.Version.Text.Fill(Config.Version), fontSize: 23.SX(), font: Fonts.TrebuchetMs, parent: panel,
            position: new SPoint(610, 340), zindex: 6 + Label.AddZIndexDebugValue(0.1f), width: 271.0714f.SX(), textAnchor: TextAnchor2.BottomCenter,
            alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped
        );

        void CreateLanrimex() => Label.Create(
            name: "Lanrimex", text: translations.Lanrimex.Text.Fill(Config.CopyrightYear), fontSize: 18.SX(), font: Fonts.TrebuchetMs, parent: panel,
            position: new SPoint(610, 390), zindex: 6 + Label.AddZIndexDebugValue(0.1f), width: 210.SX(), textAnchor: TextAnchor2.BottomCenter,
            alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped, tracking: 1.1f
        );

        void CreateTargetedAdsToggle()
        {
            // The label and the switch share this group at (447, 230), so the switch's x position
            // is relative to the label.
            var group = new OverlayGroup(name: "AdsToggle", position: new SPoint(447, 230f), parent: panel, zOrder: 6);

            // The label colour reflects the setting at build time: white when targeted ads are on,
            // grey when off.
            adsLabel = Label.Create(
                name: "Label", text: translations.TargetedAds.Text, color: presenter.TargetedAdsEnabled ? Color.white : Color.grey, font: Fonts.CooperBlackBt, fontSize: 35.SX(),
                parent: group, position: Point.zero, textAnchor: TextAnchor2.MiddleLeft, leading: 4.SX()
            );

            // An existing material is reused unless it has been unloaded, so preparing again does
            // not retain a second copy.
            if (toggleMaterial == null || toggleMaterial.IsUnloaded)
            {
                toggleMaterial = new Materialis(
                    shader: Shaders.AlphaSelfIllum,
                    texturino: Textures.Atlases.PauseScreenForegroundAtlas
                ).Retain();
            }

            // Placing the switch at the label's measured width puts it directly after the text,
            // whatever the translation's length.
            adsToggle = new ToggleSwitch(name: "Toggle", parent: group, position: new Point(adsLabel.Size.Width, 11.SY()), material: toggleMaterial, zOrder: 6,
                initialValue: presenter.TargetedAdsEnabled);
            // The first handler forwards the new value to the presenter, which may open the revoke
            // confirmation.
            adsToggle.Changed += (v) => presenter.OnRequestedTargetedAdsToggle(v);
            // The second handler recolours the label from the switch value itself, even before a
            // revoke has been confirmed.
            adsToggle.Changed += (v) =>
            {
                // Suspend and ResumeAndRender wrap the colour change so the label is rendered
                // after it is applied.
                adsLabel.Suspend();
                adsLabel.Color = v ? Color.white : Color.grey;
                adsLabel.ResumeAndRender();
            };
        }
    }
}
