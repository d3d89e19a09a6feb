/*
 * Runs the pause overlay as a view and its presenter. PauseView.OnPrepare retains two materials
 * and builds an OverlayGroup holding an InGameMenuView with three tabs and the quit and resume
 * panels. It parks the group at screen height, then calls PausePresenter.ViewPrepared to open the
 * tab stored in Data.Settings.History.PauseTab. OnDisplay slides the group into view and animates
 * the panels in, and AnimateOut slides it off again. Tab headers and buttons call presenter
 * methods, which update the stored tab index, or disable input before forwarding quit, restart and
 * resume to callbacks handed to the presenter.
 */
namespace Dalvitro.Unity.TTT.UI.Pause
{
    #region using

    using System;

    using Dalvitro.Unity.Extensions;
    using Scenes.Match.ViewModels;
    using UI.InGameMenu;
    using Atlases;
    using static Audio.Sfx;
    using BatSkinSelector.Tab;
    using Chains;
    using Data;
    using UnityEngine;
    using JetBrains.Annotations;
    using Extensions;
    using Interfaces;
    using Interfaces.Ui;
    using Scenes.MainMenu.Widgets;
    using Models;
    using Ui.Orthographic;
    using Scenes.Match.Controllers;
    using Services;
    using Translations;
    using Translations.Screens;
    using Translations.Screens.Widget;
    using Ui;
    using Widget.Sheets;
    using Widgets;
    using Dalvitro.Unity.Widgets;
    using Dalvitro.Unity.TTT.Widgets;
    using Lanrimex.Unity.Core;

    #endregion

    /// <summary>
    /// What PausePresenter needs from its view: the translation sets, an exit animation and
    /// selection of tab slot 0, 1 or 2. The translations must be assigned before the view is
    /// prepared, because GetTabs reads them.
    /// </summary>
    public interface IPausePresentable : IPresentable, IView
    {
        [NotNull] IControlsSheetTranslations ControlTranslation { set; }
        [NotNull] IAudioSheetTranslations AudioTranslations { set; }
        [NotNull] IEventSheetTranslations EventTranslations { set; }

        void AnimateOut([NotNull] Action oc);

        void SwitchToTab0();
        void SwitchToTab1();
        void SwitchToTab2();
    }

    public class PauseView : View<PausePresenter>, IPause, IRestartMatches, IPausePresentable
    {
        /// <summary>
        /// Supplies the mode flags, tab data and player data; it is disposed together with the
        /// view.
        /// </summary>
        [NotNull] readonly PauseViewModel model;
        [NotNull] readonly ICommonTranslations translations;
        IMaterialis backgroundMaterial;
        IMaterialis foregroundMaterial;

        InGameMenuView inGameMenu;
        Dalvitro.Unity.Widgets.IInstance instance;

        /// <summary>
        /// Holds either the quit-only panel or the quit-and-restart panel, depending on
        /// model.DisplayRestart; the resume panel copies its font size.
        /// </summary>
        ClearPanel leftClearPanel;
        ClearPanel resumePanel;

        public IControlsSheetTranslations ControlTranslation { private get; set; }
        public IAudioSheetTranslations AudioTranslations { private get; set; }

        public IEventSheetTranslations EventTranslations { private get; set; }

        /// <summary>
        /// Links the presenter back to this view and routes the back button to RequestBack, which
        /// behaves like resume.
        /// </summary>
        public PauseView([NotNull] PausePresenter presenter, [NotNull] PauseViewModel model, [NotNull] ICommonTranslations translations) : base(presenter)
        {
            this.model = model;
            this.translations = translations;
            presenter.View = this;

            RegisterBackButtonAction(presenter.RequestBack);
        }

        public void AnimateOut(Action oc)
        {
            // The back-button action is removed before the slide starts, so back presses no longer
            // reach the presenter while the overlay is leaving.
            DeregisterBackButtonAction();

            // Slides the group to 100 past YScreen.height over 0.4 s. The menu is disabled and oc
            // runs only when the move completes, while the ticker hide and the closing sound start
            // immediately.
            instance.MoveTo(null,
                            iTween.EaseType.easeInQuad,
                            time:.4f,
                            y:YScreen.height + (SY)(100),
                            onComplete:()=>
                                       {
                                           inGameMenu.Disable();
                                           oc();
                                       });

            TickerUnity.Hide();
            Effects.OptionsOverlayClose().Play();
        }

        public void SwitchToTab0()
        {
            inGameMenu.SwitchToTab0();
            inGameMenu.UpdateTicker();
        }

        public void SwitchToTab1()
        {
            inGameMenu.SwitchToTab1();
            inGameMenu.UpdateTicker();
        }

        public void SwitchToTab2()
        {
            inGameMenu.SwitchToTab2();
            inGameMenu.UpdateTicker();
        }

        protected override void OnDisplay(Action oc)
        {
            // The panels are hidden first so they can animate in once the group has arrived.
            leftClearPanel.Disable();
            resumePanel.Disable();

            instance.MoveTo(null,
                            iTween.EaseType.easeOutQuad,
                            time:.3f,
                            y:(SY)(Dalvitro.Unity.Widgets.Resolution.SwitchAR(0, 80)),
                            onComplete:() =>
                                       {
                                           leftClearPanel.AnimateIn();
                                           resumePanel.AnimateIn();
                                           // oc is deferred until 0.3 s after the slide ends, so
                                           // the caller continues only once the panels have
                                           // started animating in.
                                           Wait.For(.3f).Then(oc);
                                       });
            Effects.OptionsOverlayOpen().Play();
        }

        protected override void OnDispose()
        {
            // Releases the materials retained in OnPrepare and disposes the group and the menu
            // built inside it.
            model.Dispose();
            backgroundMaterial.ReleaseIfNotNull();
            foregroundMaterial.ReleaseIfNotNull();
            instance.DisposeIfNotNull();
            inGameMenu.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            // Both materials are retained here and released in OnDispose.
            backgroundMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Atlases.PauseScreenBackgroundAtlas).Retain();
            foregroundMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.PauseScreenForegroundAtlas).Retain();

            instance = new OverlayGroup("Pause", null, new Point((PX)28, 0));

            // GetTabs runs here, so ControlTranslation, AudioTranslations and EventTranslations
            // must already be set.
            inGameMenu = new InGameMenuView(instance, backgroundMaterial, foregroundMaterial, GetTabs());

            if (model.DisplayRestart)
            {
                CreateQuitRestartPanel();
            }
            else
            {
                CreateQuitPanel();
            }

            // Must follow the left panel, because CreateResumePanel reads leftClearPanel.FontSize.
            CreateResumePanel();

            // Starts at YScreen.height, the position OnDisplay slides down from.
            instance.Y = YScreen.height;

            // This call stays last because the presenter immediately switches tabs through
            // inGameMenu.
            presenter.ViewPrepared();
        }

        /// <summary>
        /// The array order is the tab slot order, and each tab's header requests its own slot. In a
        /// mini-game the slots are controls (0), audio (1) and skins (2); in a match they are
        /// events (0), controls (1) and skins (2). A stored PauseTab of 1 therefore opens audio in
        /// a mini-game but controls in a match.
        /// </summary>
        IInGameMenuTab[] GetTabs()
        {
            var player = model.Player;
            // The skin tab's presenter gets RequestTab2, matching its slot as the third tab in
            // both layouts.
            var skinTabPausePresenter = new SkinTabPausePresenter(player, Dalvitro.Unity.Services.SL.Get<IPointOfSale>(), presenter.RequestTab2);
            var skinTabViewModel = new SkinTabViewModel(model.BatSkinRepo,
                                                     model.Skin.Id,
                                                     player.Name,
                                                     player.BestBatId,
                                                     TranslationsProvider.Instance.Translations.BatSkinSelector);

            IInGameMenuTab[] tabs;

            if (model.IsMiniGame)
            {
                tabs=new IInGameMenuTab[]
                            {
                                new ControlsTab(ControlTranslation, model.Controls, presenter.RequestTab0, true),
                                new AudioTab(model.Audio, presenter.RequestTab1, AudioTranslations),
                                new SkinTab(skinTabViewModel, skinTabPausePresenter, skinTabViewModel.Translations)
                            };
            }
            else
            {
                tabs=new IInGameMenuTab[]
                            {
                                new MatchEventTab(EventTranslations, model.MatchDetails, presenter.RequestClearScreen, presenter.RequestRestoreScreen, presenter.RequestTab0),
                                new ControlsTab(ControlTranslation, model.Controls, presenter.RequestTab1, true),
                                new SkinTab(skinTabViewModel, skinTabPausePresenter, skinTabViewModel.Translations)
                            };

            }

            return tabs;
        }

        void CreateQuitPanel()
        {
            leftClearPanel=ClearPanel.CreateQuit(presenter.RequestQuit, (SY)(Dalvitro.Unity.Widgets.Resolution.SwitchAR(54, 86)), 180, instance, zOrder:2);
        }

        void CreateQuitRestartPanel()
        {
            // Quit and restart share one panel with localized labels; its yFromBottom uses the
            // same SwitchAR(54, 86) as the resume panel, so both rows line up.
            leftClearPanel = ClearPanel.CreateLeftDualPanel(presenter.RequestQuit,
                                                            presenter.RequestRestart,
                                                            translations.Quit.Text,
                                                            translations.Restart.Text,
                                                            (PX)(650),
                                                            yFromBottom:(SY)(Dalvitro.Unity.Widgets.Resolution.SwitchAR(54, 86)),
                                                            parent:instance,
                                                            zOrder:3);
        }

        void CreateResumePanel()
        {
            resumePanel = ClearPanel.CreateRight(presenter.RequestResume,
                                                 translations.Resume.Text,
                                                 leftClearPanel.FontSize,
                                                 yFromBottom:(SY)(Dalvitro.Unity.Widgets.Resolution.SwitchAR(54, 86)),
                                                 parent:instance,
                                                 zOrder:2.1f);
        }
    }

    /// <summary>
    /// Stores the selected tab in Data.Settings.History.PauseTab and forwards quit, restart and
    /// resume to callbacks supplied by its creator.
    /// </summary>
    public class PausePresenter : Presenter<IPausePresentable>
    {
        readonly Action requestQuit;
        readonly Action requestRestart;
        readonly Action requestResume;

        public PausePresenter(Action requestQuit, Action requestRestart, Action requestResume) : base(false)
        {
            this.requestQuit = requestQuit;
            this.requestRestart = requestRestart;
            this.requestResume = requestResume;
        }

        public void RequestBack()
        {
            RequestResume();
        }

        public void RequestClearScreen(Action oc)
        {
            // The view slides out and oc runs after the slide completes.
            View.AnimateOut(oc);
        }

        public void RequestQuit()
        {
            // Input is disabled before the callback runs, so no other pause button can fire while
            // the quit is handled.
            View.DisableInput();
            requestQuit();
        }

        public void RequestRestart()
        {
            View.DisableInput();
            requestRestart();
        }

        public void RequestRestoreScreen(Action oc)
        {
            // Reapplies the stored tab before redisplaying, so the view reopens on the tab it
            // showed when it was cleared.
            SwitchToHistoricTab();
            View.Display(oc);
        }

        public void RequestResume()
        {
            View.DisableInput();
            requestResume();
        }

        public void RequestTab0()
        {
            // A click on the tab that is already selected does nothing; otherwise CheckPauseTab
            // stores the new index and the view switches.
            if (CheckPauseTab(0))
            {
                return;
            }

            View.SwitchToTab0();
        }

        public void RequestTab1()
        {
            if (CheckPauseTab(1))
            {
                return;
            }

            View.SwitchToTab1();
        }

        public void RequestTab2()
        {
            if (CheckPauseTab(2))
            {
                return;
            }

            View.SwitchToTab2();
        }

        public void ViewPrepared()
        {
            SwitchToHistoricTab();
        }

        void SwitchToHistoricTab()
        {
            // Stored values 0 and 1 map directly to their slots; any other value, including one
            // outside 0..2, opens slot 2.
            switch (Data.Settings.History.PauseTab)
            {
                case 0:
                {
                    View.SwitchToTab0();
                    break;
                }
                case 1:
                {
                    View.SwitchToTab1();
                    break;
                }
                default:
                {
                    View.SwitchToTab2();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true when tabNumber is already the stored tab and leaves the setting unchanged;
        /// otherwise it stores the new number and returns false. For example, with 2 stored and a
        /// request for 0, it stores 0 and returns false, so RequestTab0 switches the view.
        /// </summary>
        static bool CheckPauseTab(int tabNumber)
        {
            if (Data.Settings.History.PauseTab == tabNumber)
            {
                return true;
            }

            Data.Settings.History.PauseTab = tabNumber;

            return false;
        }
    }
}
