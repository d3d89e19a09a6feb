/*
 * Builds and runs a modal overlay for choosing a bat skin: a sliding panel with a title, a close
 * button, a 6 by 7 grid of skin stickers, a named bat preview and a ticker strip holding a
 * clickable prestige graphic. OnPrepare builds everything off-screen, OnDisplay gives the
 * presenter the starting skin, fades in the background and slides the panel and ticker into view,
 * and AnimateOut reverses this. Sticker clicks and the back and close buttons go to the presenter,
 * which calls back into the public methods here. During a point-of-sale purchase a second fade
 * covers the panel and input stays off until ReturnFromPointOfSale.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.BatSkinHolder;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector
{
    public class BatSkinSelectorView : View<BatSkinSelectorPresenter>, IBatSkinSelector, IBatSkinSelectorPresentable
    {
        private readonly List<BatSkinVM> batSkinModels;
        private readonly IScreenFactory screenFactory;
        private readonly Translations.Screens.IBatSkinSelectorTranslations translations;
        private readonly BatSkinsVM vm;
        /// <summary>
        /// Shows the bat for the displayed skin; UpdateSelectedBat switches it by skin Id.
        /// </summary>
        private BatSkin batSkinHolder;
        private Label batTitle;
        private IMaterialis circleMaterial;
        /// <summary>
        /// Skin currently shown in the title and holder, set only by UpdateBat; null until the
        /// first display.
        /// </summary>
        private BatSkinVM currentBatSkinVm;
        private Fade.IModalToken fadeTokenMain;
        /// <summary>
        /// Fade created by ClearForPointOfSale at ZOrder + 10, which puts it above the panel and
        /// below the dialogs created at ZOrder + 11.
        /// </summary>
        private Fade.IModalToken fadeTokenPos;
        private IInstance instance;
        private IMaterialis material;
        private Panel panel;
        private Graphic prestigeClickableGraphic;
        private IPrestigeExplained prestigeExplained;
        /// <summary>
        /// Starts as vm.SelectedBatSkin and is replaced after a purchase; OnDisplay uses it as the
        /// initial skin.
        /// </summary>
        private BatSkinVM selectedBatSkinVm;
        /// <summary>
        /// One sticker per grid cell in row-major order, 42 in all, each built from the same index
        /// of batSkinModels.
        /// </summary>
        private List<SkinSticker> stickers;
        private OverlayGroup tickerGroup;

        public BatSkinSelectorView(IScreenFactory screenFactory, BatSkinsVM vm, BatSkinSelectorPresenter presenter,
            Translations.Screens.IBatSkinSelectorTranslations translations)
            : base(presenter)
        {
            this.screenFactory = screenFactory;
            this.vm = vm;
            // CreateStickers reads indexes 0 to 41 of this list, so it needs at least 42 entries.
            batSkinModels = vm.BatSkinModels;
            selectedBatSkinVm = vm.SelectedBatSkin;
            this.translations = translations;
            // Lets the presenter call the view methods below.
            presenter.View = this;
            // The back button and the close button both go to presenter.RequestClose.
            RegisterBackButtonAction(presenter.RequestClose);
        }

        public void AnimateOut(Action oc)
        {
            // Input goes off first so no tap lands during the slide-out.
            DisableInput();
            CloseOverlay(oc);
        }

        public void ClearForPointOfSale()
        {
            DisableInput();
            HideTicker();

            // Stored so ReturnFromPointOfSale can fade out this layer and leave the main fade in
            // place.
            fadeTokenPos = Fade.GoModalWithGraphic(0, 0.4f, 0.8f, ZOrder + 10);
        }

        public IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog(BatSkinVM batSkinVm)
        {
            // ZOrder + 11 keeps the dialog above the point-of-sale fade.
            return screenFactory.CreatePointOfSaleOfferDialog(ZOrder + 11, vm.BatId, batSkinVm.Model,
                UnityLayers.Custom5);
        }

        public IPointOfSaleSuccessDialog CreatePointOfSaleSuccessDialog(BatSkinVM batSkinVm)
        {
            return new PointOfSaleDialogs.SkinPointOfSaleSuccessDialog(ZOrder + 11, vm.BatId, vm.PlayerName,
                translations, batSkinVm, UnityLayers.Custom5);
        }

        public void PlayClickSound()
        {
            Effects.SkinSelect().Play();
        }

        public void ReturnFromPointOfSale()
        {
            // Needs ClearForPointOfSale to have run first, since fadeTokenPos is only set there.
            fadeTokenPos.FadeOutAndDispose(0.3f, 0.4f);
            // The ticker starts sliding back before input is enabled again.
            Chains.Start.Wait(1)
                .Then(ShowTicker)
                .Then(EnableInput)
                .Run();
        }

        public void UpdatePurchasedBat(BatSkinVM batSkinVm)
        {
            // The sticker refresh and the flash run after the chain's wait, one after the other.
            selectedBatSkinVm = batSkinVm;
            Chains.Start.Wait(1)
                .Then(() => { UpdateSticker(batSkinVm); })
                .Then(() => { FlashStickerOnce(batSkinVm); }).Run();
        }

        public void UpdateSelectedBat(BatSkinVM batSkinVm)
        {
            // Compares by Id, so a different view-model with the same Id is ignored. On the first
            // call currentBatSkinVm is null, so the update always happens.
            if (currentBatSkinVm != null && batSkinVm.Id == currentBatSkinVm.Id)
            {
                return;
            }
            UpdateBat(batSkinVm);
            batSkinHolder.UpdateBat(batSkinVm.Id);
        }

        protected override void OnDisplay(Action oc)
        {
            // The presenter receives the starting skin before it can handle any sticker tap.
            presenter.SetInitialSkin(selectedBatSkinVm);
            UpdateSelectedBat(selectedBatSkinVm);
            fadeTokenMain = Fade.GoModalWithGraphic(0, 0.4f, 0.9f, ZOrder);

            // The panel starts at -YScreen.height from OnPrepare and eases to y 31; oc runs when
            // the slide ends.
            panel.MoveTo(
                y: ((PY)31),
                easeType: iTween.EaseType.easeOutQuad,
                time: 0.4f,
                onComplete: oc);

            ShowTicker();

            Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            // Fades and the prestige dialog exist only if a purchase or a prestige request
            // happened, hence the null-tolerant calls.
            instance.DisposeIfNotNull();
            fadeTokenMain.DisposeIfNotNull();
            fadeTokenPos.DisposeIfNotNull();
            prestigeExplained.DisposeIfNotNull();
            stickers.ForEach(s => s.DisposeIfNotNull());
            // Balances the Retain calls made in OnPrepare and CreateStickers.
            material.ReleaseIfNotNull();
            circleMaterial.ReleaseIfNotNull();
            batSkinHolder.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            material = new Materialis(
                shaders.AlphaSelfIllum,
                textures.Atlases.BatSkinSelector).Retain();

            // Root overlay at ZOrder + 1, one above the main fade; the ticker group is parented to
            // it.
            instance = new OverlayGroup("BatSkinSelector", null, null, null, null,
                ZOrder + 1);

            // Placed a full screen height below its shown position so OnDisplay can slide it in.
            panel = ScreenComponents.AddVerticalRedBlackPanel(
                instance,
                0.32f,
                false,
                25,
                17,
                0,
                new Point(((PX)32), -YScreen.height));

            var title = translations.Title.Text;
            var titleMobString = translations.Title.Text;
            var titleStyle = Styles.TitleSilver;

            var debugZIndex = 2 + Label.AddZIndexDebugValue();

            // yMax is passed to the title as padding and xMax as its width.
            var yMax = 13f;
            var xMax = 317.SX();

            Label.Create(
                title,
                titleMobString,
                titleStyle,
                null,
                126.SX(),
                panel,
                new SPoint(-30f, -29f),
                zindex: debugZIndex,
                minSize: null,
                width: xMax,
                textAnchor: TextAnchor2.MiddleLeft,
                alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Visible,
                padding: yMax,
                strokeSize: 6.5f.SX());

            ScreenComponents.AddCloseButton(
                panel,
                panel.Material,
                presenter.RequestClose,
                position: new SPoint(843f, -34f)).Scale = 1.2f;

            // CreateTicker needs material and instance from above, and CreateBatModel must create
            // batTitle before OnDisplay calls UpdateSelectedBat.
            CreateTicker();

            CreateStickers();

            CreateBatModel();
        }

        private void CloseOverlay(Action oc)
        {
            // The back button is removed so it cannot start a second close.
            DeregisterBackButtonAction();
            fadeTokenMain.FadeOutAndDispose(0f, 0.4f);

            // Moves the panel 100 scaled units past the screen height; oc runs when this slide
            // ends.
            panel.MoveTo(y: YScreen.height + 100.SY(),
                easeType: iTween.EaseType.easeInQuad,
                time: 0.4f,
                onComplete: oc);

            tickerGroup.MoveTo(y: YScreen.height,
                easeType: iTween.EaseType.easeOutQuad,
                time: 0.4f);

            // Pairs with the Push in ShowTicker.
            TickerUnity.Pop();

            Effects.OptionsOverlayClose().Play();
        }

        private void CreateBatModel()
        {
            // The placeholder text is replaced by the skin name in UpdateBat.
            batTitle = Label.Create("bat name",
                string.Empty,
                null,
                Assets.Fonts.CooperBlackBt,
                30.SX(),
                panel,
                new SPoint(145, 400), zindex: 2 + Label.AddZIndexDebugValue(), width: 200.SX(),
                textAnchor: TextAnchor2.BottomLeft,
                alignment: TextAlignment2.Center, strokeSize: 2.4f.SX(), minSize: 1f);

            batSkinHolder =
                new BatSkin(BatSkinHolderVM.CreateForBatSkinSelector(), "BatSkinHolder", new SPoint(44, 127), panel);
        }

        private void CreateStickers()
        {
            var index = 0;
            circleMaterial = new Materialis(shaders.AlphaSelfIllumAlphaCombine, textures.Atlases.BatSkinSelector)
                .Retain();
            stickers = new List<SkinSticker>();
            // Cells are 82 units apart from (295, 26); for example x 2, y 1 takes index 9 at (459,
            // 108).
            for (var y = 0; y < 6; y++)
            {
                for (var x = 0; x < 7; x++)
                {
                    stickers.Add(new SkinSticker(panel, circleMaterial, batSkinModels[index++],
                        new SPoint(295 + (x*82), 26 + (y*82)),
                        presenter.RequestUpdateBat));
                }
            }
        }

        private void CreateTicker()
        {
            tickerGroup = new OverlayGroup("TickerGroup", null, null, instance, null, 12);
            prestigeClickableGraphic = ScreenComponents.AddGraphic(tickerGroup, material.Material,
                BatSkinSelectorAtlas.Prestige,
                new SPoint(YScreen.Usable.Left + -2f, 0));
            // Tapping the prestige graphic opens the prestige explanation.
            prestigeClickableGraphic.MakeClickable(OnPrestigeRequested);

            // The remaining count is filled in once, when the ticker is built.
            Label.Create("Ticker", translations.Ticker.Text.Fill(vm.LuckyDipRemaining), null, Assets.Fonts.TrebuchetMs, 28.SX(),
                tickerGroup, new SPoint(YScreen.Usable.Left + 110, 43), zindex: 1.9f + Label.AddZIndexDebugValue(),
                width: 840.SX(), textAnchor: TextAnchor2.BottomLeft,
                alignment: TextAlignment2.Left, overflowX: TextOverflowX.Visible);

            // Starts at the screen height; ShowTicker moves it 70 scaled units up from there and
            // HideTicker moves it back.
            tickerGroup.LocalY = YScreen.height;
        }

        private void FlashStickerOnce(BatSkinVM batSkinVM)
        {
            // Stops at the first sticker with a matching Id; with no match nothing flashes.
            foreach (var sticker in stickers)
            {
                if (sticker.Id == batSkinVM.Id)
                {
                    sticker.FlashOnce();
                    return;
                }
            }
        }

        private void HideTicker()
        {
            tickerGroup.MoveTo(y: YScreen.height, easeType: iTween.EaseType.easeOutQuad, time: 0.4f);
            // Unlike CloseOverlay, this hides the ticker text instead of popping it.
            TickerUnity.Hide();
        }

        private void OnPrestigeClosed()
        {
            // Closes the dialog, then input and clicks on the prestige graphic come back.
            prestigeExplained.Dispose();
            EnableInput();
            prestigeClickableGraphic.ResumeClickHandling();
        }

        private void OnPrestigeRequested()
        {
            // Paused so repeated taps cannot open a second dialog; OnPrestigeClosed resumes it.
            prestigeClickableGraphic.PauseClickHandling();
            DisableInput();
            prestigeExplained = screenFactory.CreatePrestigeExplained(vm.Prestige, OnPrestigeClosed);
            prestigeExplained.ZOrder = ZOrder + 15;
            // Input comes back once the dialog has prepared and displayed, while click handling
            // stays paused.
            Chains.Start.With(prestigeExplained.PrepareAndDisplay)
                .Then(EnableInput)
                .Run();
        }

        private void ShowTicker()
        {
            tickerGroup.MoveTo(y: YScreen.height - 70.SY(), easeType: iTween.EaseType.easeOutQuad, time: 0.4f);
            TickerUnity.Push(string.Empty);
        }

        private void UpdateBat(BatSkinVM batSkinVm)
        {
            currentBatSkinVm = batSkinVm;
            // Font and size are set again on every skin change.
            batTitle.Text = currentBatSkinVm.Name;
            batTitle.Font = Assets.Fonts.CooperBlackBt;
            batTitle.FontSize = 30.SX();
        }

        /// <summary>
        /// Same Id search as FlashStickerOnce; used after a purchase so the bought sticker shows
        /// its new state.
        /// </summary>
        private void UpdateSticker(BatSkinVM batSkinVM)
        {
            foreach (var sticker in stickers)
            {
                if (sticker.Id == batSkinVM.Id)
                {
                    sticker.Update();
                    return;
                }
            }
        }
    }
}
