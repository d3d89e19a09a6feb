/*
 * Builds and runs a prestige overlay panel that shows how many points remain until the top of the
 * lucky-dip range holding the player's current prestige. OnPrepare builds the panel, labels,
 * pictures and footer off screen. OnDisplay fades the background in and slides the panel into
 * place, and AnimateOut reverses that and reports completion through a callback. OnDispose frees
 * the overlay, the fade and the material, and OnDisplay and AnimateOut both work on the panel that
 * OnPrepare creates.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Atlases = Dalvitro.Unity.TTT.UI.Atlases;

namespace Dalvitro.Unity.TTT.UI.PrestigeExplained
{
    public class PrestigeExplainedView : View<PrestigeExplainedPresenter>, IPrestigeExplained, IPrestigeExplainedPresentable
    {
        private readonly IPrestigeExplainedTranslations translations;
        private Fade.IModalToken fadeToken;
        private IInstance instance;
        private IMaterialis material;
        private Panel panel;

        private readonly string luckyDip;

        public static IPrestigeExplained Create(
            PrestigeExplainedPresenter presenter
            , uint prestigePoints
            , ILuckyDipRepo luckyDipRepo
            , IPrestigeExplainedTranslations translations)
        {
            // This gives the points remaining to the upper bound of the range that contains
            // prestigePoints; for example, a range maximum of 12000 with 2500 points gives 9500.
            var next = luckyDipRepo.GetRangeFor(prestigePoints).Max;
            var luck = next - prestigePoints;
            return new PrestigeExplainedView(presenter, luck, translations);
        }

        private PrestigeExplainedView
        (
            PrestigeExplainedPresenter presenter
            , uint luckyDip
            , IPrestigeExplainedTranslations translations
        ) : base(presenter)
        {
            // The number is formatted once here with N0, so the footer shows 9500 as "9,500" under
            // a culture using comma group separators, with no decimals.
            this.luckyDip = luckyDip.ToString("N0");
            this.translations = translations;
            // This links the presenter back to this view, and the back button then calls the same
            // RequestClose as the close button added in OnPrepare.
            presenter.View = this;
            RegisterBackButtonAction(presenter.RequestClose);
        }

        public void AnimateOut(Action closedCallback)
        {
            // The back button action is removed first so that a back press during the slide-out
            // cannot request another close.
            DeregisterBackButtonAction();
            fadeToken.FadeOutAndDispose();
            Sfx.Effects.OptionsOverlayClose().Play();
            // The panel slides to 50 scaled units past the screen height in 0.4 seconds, and
            // closedCallback runs only once that move completes.
            panel.MoveTo(y: YScreen.height + 50.SY()
                , time: 0.4f
                , onComplete: closedCallback);
        }

        protected override void OnDisplay(Action onDone)
        {
            // AnimateOut fades this token out and disposes it, and OnDispose also disposes it if
            // it is non-null; the overlay group in OnPrepare uses ZOrder + 1 so the panel draws
            // above this fade.
            fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.8f, ZOrder);
            // The panel slides in from the starting y of -500 set in OnPrepare, and onDone is the
            // completion callback, so the caller learns when the panel has settled.
            panel.MoveTo(y: (PY)154, easeType: iTween.EaseType.easeOutQuad, time: 0.4f, onComplete: onDone);
            Sfx.Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            // The null checks let disposal succeed even if OnPrepare or OnDisplay never ran.
            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            material.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            // The material is retained here and released in OnDispose, and the same material draws
            // the big picture and every footer graphic.
            material = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.PrestigeAtlas).Retain();
            instance = new OverlayGroup("PrestigeExplained", zOrder: ZOrder + 1);
            // The panel starts at y -500, and OnDisplay moves it to 154.
            panel = instance.AddBlackPanel(20, 9, new PPoint(126, -500));
            var title = translations.Title.Text;
            Label.Create(title, title, font: Fonts.CooperBlackBt, fontSize: 38.SX(), parent: panel,
                position: new SPoint(357, 50), width: 646.SX(), textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center, zindex: Label.AddZIndexDebugValue(0.1f), leading: 3.8f.SX());

            var bodyText = translations.Body.Text;
            Label.Create(bodyText, bodyText, font: Fonts.BradleyHandBold, fontSize: 26.SX(), parent: panel,
                position: translations.Body.GetSPointOr(356, 125), width: 649.SX(), textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Scaled, zindex: Label.AddZIndexDebugValue(0.1f));

            // The close button shares RequestClose with the back button registered in the
            // constructor.
            panel.AddCloseButton(panel.Material, presenter.RequestClose, position: new SPoint(669, -23));
            panel.AddGraphic(material.Material, Atlases.PrestigeAtlas.Picture, new SPoint(-36, -10), name: "BigPicture Prestige");
            CreateFooter();
        }

        private void CreateFooter()
        {
            var holder = new OverlayGroup("FooterHolder", parent: panel);
            var footerLabel = Label.Create(translations.FooterText.Text, translations.FooterText.Text, font: Fonts
                .CooperBlackBt, fontSize: 26.SX(), parent: holder, width: 406.SX(),
                textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Left, zindex: Label.AddZIndexDebugValue(0.1f),
                leading: 2.6f.SX());
            var barSprite =
                holder.AddGraphic(material.Material, Atlases.PrestigeAtlas.Dice, zOrder: 2, name: "Dice Prestige");
            // The dice are centred horizontally over the footer label's width and placed 60 scaled
            // units from the label's y.
            barSprite.LocalPosition = new Vector3(footerLabel.Size.Width / 2 - barSprite.Size.Width / 2,
                footerLabel.LocalY - 60.SY(), 2);

            // This holder starts 10 scaled units after the footer label's width, so the small
            // picture and the number follow the text.
            var luckHolder = new OverlayGroup("PrestigeHolder",
                position: new Point(footerLabel.Size.Width + 10.SX(), 0), parent: holder);

            luckHolder.AddGraphic(material.Material, Atlases.PrestigeAtlas.Picture,
                new Point(0, -40.SY()), zOrder: 2, name: "SmallPicture Prestige").Scale = 0.5f;

            var luckLabel = Label.Create(luckyDip, luckyDip, font: Fonts.CooperBlackBt, fontSize: 32.SX(),
                parent: luckHolder, position: new SPoint(70, -3),
                width: 108.SX(), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Left,
                leading: 3.2f.SX(), zindex: 3 + Label.AddZIndexDebugValue(0.1f));

            // This is the row width used for centring: the label width, plus a 60 scaled-unit
            // allowance, plus the number's width. With a 400-wide label and an 80-wide number,
            // total is 540 and the holder sits at x = (700 - 540) / 2 = 80.
            var total = footerLabel.Size.Width + 60.SX() + luckLabel.Size.Width;
            holder.LocalPosition = (new Point((700f.SX() - total) / 2f, 250.SY()));
        }
    }
}
