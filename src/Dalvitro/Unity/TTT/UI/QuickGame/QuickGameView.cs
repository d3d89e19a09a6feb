/*
 * Runs the quick game setup screen. Preparing it retains two atlas materials, builds the root
 * overlay, the arena panel, the versus panel and a play panel with a clickable best-of badge, then
 * forces an off-screen load. OnDisplay animates the parts in through a coroutine, while
 * DisplayForDirectAccess places them at once. User actions go to the presenter, which saves
 * settings and calls back into UpdateArena, UpdateDifficulty, ReadyToPlay, AnimateOut or
 * LaunchProfile. Input is turned off during transitions and back on in their completions. The
 * ticker text combines the player name, opponent name and best-of count; IsTickerSet decides
 * whether to show the ticker or only replace its text.
 */
using System;
using System.Collections;
using Dalvitro.Unity;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Track = Dalvitro.Unity.TTT.Analytics.Track;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    public partial class QuickGameView : View<QuickGamePresenter>, IQuickGameVPresentable, IQuickGame
    {
        /// <summary>
        /// Public because ArenaPanel reads arena names from it. ArenaPanel also uses the public
        /// instance as its parent.
        /// </summary>
        public readonly IArenaTranslations arenatranslations;
        readonly IBackButton backButton;
        readonly ICommonTranslations commonTranslations;
        readonly IScreenFactory screenFactory;
        readonly IQuickGameTranslations translations;
        readonly QuickGameVM vm;

        ArenaPanel arenaPanel;
        public IMaterialis atlasMaterial;
        Graphic bestOfGraphic;
        ClearPanel bestOfPlayPanel;
        public global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup instance;
        IMaterialis pauseMaterial;
        IProfile profileScreen;
        VersusPanel versusPanel;

        #region Constructors and Destructors

        public QuickGameView(IScreenFactory screenFactory,
                             IBackButton backButton,
                             QuickGameVM vm,
                             QuickGamePresenter presenter,
                             IQuickGameTranslations translations,
                             ICommonTranslations commonTranslations,
                             IArenaTranslations arenatranslations)
            : base(presenter)
        {
            this.screenFactory = screenFactory;
            this.backButton = backButton;
            this.vm = vm;
            this.translations = translations;
            this.commonTranslations = commonTranslations;
            this.arenatranslations = arenatranslations;
            // Links the presenter back to this view so its calls reach it. The back button is then
            // wired to RequestReturnToParent.
            presenter.View = this;
            RegisterBackButtonAction(presenter.RequestReturnToParent);
        }

        #endregion

        #region Public Methods and Operators

        public void AnimateOut(Action oc = null)
        {
            // Input stays off, and the back action stays deregistered, until the slide off the
            // bottom completes. Only then is input turned back on and oc called.
            DisableInput();
            DeregisterBackButtonAction();
            bestOfPlayPanel.AnimateOut();
            backButton.Hide();
            instance.MoveOffScreenBot(onComplete: () =>
                                                {
                                                    EnableInput();
                                                    oc.InvokeIfNotNull();
                                                });
            Sfx.Effects.OptionsOverlayClose().Play();
        }

        public void DisplayForDirectAccess()
        {
            // Moves the watch and the camera to the main menu positions and shows the panels
            // directly. Input is not re-enabled here.
            Track.Screen("QuickGame1PBasicSetupController");
            Dalvitro.Unity.TTT.Instances.Common.WatchMe.Position = MainMenuView.WatchMePosition;
            ((Instance)Dalvitro.Unity.TTT.Instances.Common.Camera).Position = MainMenuView.CameraPosition;
            UpdateTicker();
            versusPanel.Display();
            arenaPanel.Display();
            bestOfPlayPanel.AnimateIn(onComplete: null);
            backButton.Show();
        }

        public void LaunchProfile()
        {
            // Hides the ticker and back button and turns input off. Input comes back once the
            // profile, drawn at z-order 10, has been displayed. OnProfileClosed restores the rest.
            TickerUnity.Hide();
            DisableInput();
            backButton.Hide(null);
            profileScreen = screenFactory.CreateProfile(vm.Player,
                OnProfileClosed);
            profileScreen.ZOrder = 10;
            profileScreen.PrepareAndDisplay(EnableInput);
        }

        public void ReadyToPlay(Action oc)
        {
            DisableInput();
            DeregisterBackButtonAction();
            Sfx.Effects.PlayEvent().Play();
            // Input stays off and the back action stays removed. oc runs after a half-second wait,
            // giving the play sound a head start.
            Wait.For(.5F).Then(oc);
        }

        public void UpdateArena()
        {
            // The view model is refreshed first, so the arena panel reads the new ArenaId.
            vm.ArenaHasChanged();
            arenaPanel.Update();
        }

        public void UpdateDifficulty()
        {
            vm.OpponentHasChanged();
            // Saves the opponent and bat only after the view model has recomputed them for the new
            // difficulty.
            presenter.SaveGameData(vm.OpponentId, vm.BatId);
            versusPanel.UpdateDifficulty();

            // Once the ticker has been shown, only its text is replaced. Otherwise it is displayed
            // for the first time.
            if (vm.IsTickerSet)
            {
                UpdateTickerText();
            }
            else
            {
                UpdateTicker();
            }
        }

        #endregion

        #region Methods

        protected override void OnDisplay(Action oc)
        {
            Track.Screen("QuickGame1PBasicSetupController");
            // Input is turned back on only after the coroutine's last step, when the best-of panel
            // finishes animating in.
            AnimateScreenTransition(() =>
                      {
                          EnableInput();
                          oc.InvokeIfNotNull();
                      }).Asynchronously();
        }

        protected override void OnDispose()
        {
            instance.DisposeIfNotNull();
            bestOfPlayPanel.DisposeIfNotNull();
            profileScreen.DisposeIfNotNull();
            versusPanel.DisposeIfNotNull();
            pauseMaterial.ReleaseIfNotNull();
            atlasMaterial.ReleaseIfNotNull();
        }

        protected override void OnPrepare()
        {
            pauseMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum,
                Assets.Textures.Atlases.PauseScreenForegroundAtlas).Retain();

            atlasMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine,
                Assets.Textures.Atlases.VsConfigurationAtlas).Retain();

            // Drawn one step above the view's ZOrder. The play panel uses ZOrder + 3.
            instance = new global::Dalvitro.Unity.Ui.Orthographic.OverlayGroup("QuickGame",
                position: new PPoint(0, 0),
                zOrder: ZOrder + 1);

            // Both panels parent themselves to instance, so instance must exist before they are
            // prepared.
            arenaPanel = new ArenaPanel(this, vm, presenter);
            arenaPanel.Prepare();

            versusPanel = new VersusPanel(this, vm, presenter,translations);
            versusPanel.Prepare();

            CreateBestOfPlayPanel();

            instance.ForceOffScreenLoad(UnityInstances.Common.GuiCamera);
        }

        /// <summary>
        /// Timeline: the versus panel starts at once, the arena panel after 0.1 s along with the
        /// clang sound, and the best-of panel and back button after another 0.7 s, or 0.8 s in
        /// total.
        /// </summary>
        IEnumerator AnimateScreenTransition(Action onComplete)
        {
            UpdateTicker();
            versusPanel.AnimateIn();

            yield return new WaitForSeconds(.1F);
            arenaPanel.AnimateIn();

            Sfx.Effects.VsClang().Play(.1F);

            yield return new WaitForSeconds(.7F);

            bestOfPlayPanel.AnimateIn(onComplete: onComplete);
            backButton.Show();
        }

        void CreateBestOfPlayPanel()
        {
            bestOfPlayPanel = ClearPanel.CreateRight(PlayRequested,
                commonTranslations.Play.Text,
                (float)(SX)420f,
                null,
                140,
                (float)(SY)50f,
                zOrder: ZOrder + 3);
            Graphic.Create(pauseMaterial.Material,
                TTT.Atlases.PauseScreenForegroundAtlas.Glowstick,
                null,
                "Glowstick",
                new SPoint(96, 10),
                true,
                zOrder: 1,
                parent: bestOfPlayPanel);

            bestOfGraphic = Graphic.Create(atlasMaterial.Material,
                vm.BestOfSprite,
                name: "BestOf",
                zOrder: 1,
                position: new SPoint(14, 10),
                parent: bestOfPlayPanel);

            // Each click steps the best-of choice through UpdateBestOf.
            bestOfGraphic.MakeClickable(UpdateBestOf);
        }

        void PlayRequested()
        {
            // Saves the current opponent and bat before play starts, so the last choices are kept.
            presenter.SaveGameData(vm.OpponentId,
                vm.BatId);
            presenter.OnPlayRequested();
        }

        void UpdateBestOf()
        {
            // The view model moves to the next choice first, so the saved BestOf, the ticker and
            // the sprite all show the new value.
            vm.BestOfRequested();
            presenter.OnBestOfRequested(vm.BestOf);

            if (vm.IsTickerSet)
            {
                UpdateTickerText();
            }
            else
            {
                UpdateTicker();
            }

            Sfx.Effects.BestOfClick().Play();
            bestOfGraphic.Sprite = vm.BestOfSprite;
        }

        void OnProfileClosed()
        {
            // Disposes the profile screen and updates the player's profile in the versus panel
            // before input comes back on.
            backButton.Show();
            UpdateTicker();
            profileScreen.DisposeIfNotNull();
            versusPanel.Player.UpdateProfile();
            EnableInput();
        }

        void UpdateTicker()
        {
            // Sets the flag so later changes only replace the ticker text through
            // UpdateTickerText.
            vm.IsTickerSet = true;
            // ReSharper disable once LocalizableElement
            TickerUnity.Display(translations.Ticker.Text.Fill(vm.PlayerName,
                vm.OpponentName,
                vm.BestOf));
        }

        void UpdateTickerText()
        {
            // ReSharper disable once LocalizableElement
            TickerUnity.SetText(translations.Ticker.Text.Fill(vm.PlayerName,
                vm.OpponentName,
                vm.BestOf));
        }

        #endregion
    }
}
