/*
 * Shows the details screen for one career event and handles leaving it, changing bat and starting
 * the event. The constructor maps the event model to a view model by its runtime subtype, hooks
 * the back button and builds a bat selector whose callbacks hide and restore this view. Display
 * (or Reset when coming back) tracks the screen, animates the back button and picks the highest
 * unlocked bat. Selecting the event fills the static EventContext and plays its intro, and
 * quitting that intro clears the context before handing control to the parent.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.UI.EventDetails.MiniGame;
using Dalvitro.Unity.TTT.UI.EventDetails.Throwdown;
using Dalvitro.Unity.TTT.UI.EventDetails.Tournament;
using Dalvitro.Unity.TTT.UI.EventDetails.Training;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.UI.EventDetails {
    public class EventDetailsPresenter : Presenter<IEventDetailsPresentable> {
        private readonly IBackButton              backButton;
        private readonly BatSelectorLoader        batSelectorLoader;
        private readonly EventModel               model;
        private readonly ReputationController     reputationController;
        private readonly Action                   returnToParent;
        /// <summary>
        /// Set only by OnSelect and disposed once the intro quits.
        /// </summary>
        private          ICareerEventController   eventController;
        private          ICareerEventIntro        eventIntro;
        /// <summary>
        /// Taken in Display and released by the back button and by intro quit, so Display must run
        /// before either of those.
        /// </summary>
        private          Fade.IModalToken         fadeToken;

        public EventDetailsPresenter(
            Action returnToParent,
            IBackButton backButton,
            EventModel model,
            ReputationController reputationController,
            IEventDetailsTranslations translations) : base(false) {
            this.returnToParent        = returnToParent;
            this.backButton            = backButton;
            this.model                 = model;
            this.reputationController = reputationController;

            this.backButton.SetClickListener(OnBackButtonClicked);

            // Exactly one branch runs per known subtype, so CurrentVM stays null for any other
            // model type.
            if (model is MiniGameEventModel) {
                CurrentVM =
                        MiniGameEventDetailsViewModelViewModel.MapFrom((MiniGameEventModel) model, translations);
            } else if (model is ThrowdownEventModel) {
                CurrentVM =
                        ThrowdownEventDetailsViewModelViewModel.MapFrom((ThrowdownEventModel) model, translations);
            } else if (model is TournamentEventModel) {
                CurrentVM =
                        TournamentEventDetailsViewModelViewModel.MapFrom((TournamentEventModel) model, translations);
            } else if (model is TrainingEventModel) {
                CurrentVM = TrainingEventDetailsViewModelViewModel.MapFrom((TrainingEventModel) model, translations);
            }

            // The first callback hides this view while the selector is open and the second
            // restores it, re-tracking the screen and showing the back button after 0.2. The third
            // stores the picked index as the career's LastBat.
            batSelectorLoader = new BatSelectorLoader(
                                    oc => {
                                        View.AnimateOut(oc);
                                        backButton.Hide();
                                    },
                                    oc => {
                                        TrackScreen();
                                        View.Restore(oc);
                                        backButton.Show(0.2f);
                                    },
                                    i => ((ILastBatProvider) Settings.Career).LastBat = i
                                );
        }

        public                EventDetailsViewModel CurrentVM    { get; private set; }
        /// <summary>
        /// Turns the world-layer detector off before input comes back on, so only the UI receives
        /// it.
        /// </summary>
        private static void   EnableInput()                      {
            InputDispatcher.Instance.DisableWorldLayerDetector();
            Input.Enable();
        }
        public                void                  Display()     {
            TrackScreen();
            backButton.FadeInOut(0.35f, 0.35f, 0.3f);
            // Only Display opens a modal fade; Reset reuses the token already held.
            fadeToken = Fade.GoModal();
            SelectBestBat();
        }
        public     void Dispose() {
            backButton?.EnsureListenerIsnt(OnBackButtonClicked);
            View   .DisposeIfNotNull();
            eventIntro             .DisposeIfNotNull();
            batSelectorLoader      .DisposeIfNotNull();
        }
        public     void OnRequestedChangeBat()                   => OnChangeBat();
        public     void OnRequestedSelect()                      => OnSelect();
        /// <summary>
        /// Same as Display but without a new fade token, and it turns input back on, which the bat
        /// change, select and back actions disable.
        /// </summary>
        public     void Reset()                                  {
            TrackScreen();
            backButton.FadeInOut(0.35f, 0.35f, 0.3f);
            SelectBestBat();
            EnableInput();
        }
        private    void OnBackButtonClicked()                     {
            Input.Disable();
            // Clearing the listener stops a second click from fading out the token again.
            backButton.ClearClickListener();
            
            fadeToken.FadeOutAndDispose();
            // The parent callback runs as the completion of the out animation, so control returns
            // only after the view has left.
            View.AnimateOut(returnToParent);
        }
        private    void OnChangeBat()                            {
            Input.Disable();
            // The selector opens with the stored LastBat index, which SelectBestBat or an earlier
            // pick has set.
            batSelectorLoader.Load(((ILastBatProvider) Settings.Career).LastBat);
        }
        private    void OnEventIntroQuit()                       {
            fadeToken.FadeOutAndDispose();
            // The intro is hidden first, and only when that step completes are it and the
            // controller disposed and the menu restored.
            Start.With(eventIntro.Hide)
                 .Then(() => {
                           eventIntro      .DisposeIfNotNull();
                           eventController .DisposeIfNotNull();
                           // Clearing both static slots stops the finished event from staying
                           // reachable through EventContext.
                           EventContext.CurrentEvent    = null;
                           EventContext.DirectAccessor = null;
                           backButton.Show();
                           reputationController.Display();
                           returnToParent();
                       })
                 .Run();
        }
        private    void OnSelect() {
            Input.Disable();
            eventController = model.CreateEventController();
            // The context is filled before CreateIntro, so anything the intro sets up during
            // creation or Prepare can read the current event and level.
            EventContext.CurrentEvent    = eventController;
            EventContext.DirectAccessor = new CareerModeBinderDirectAccess2(model.Level);
            eventIntro      = eventController.CreateIntro(OnEventIntroQuit);

            // Steps run in order: the intro prepares, then this view slides out left (oc continues
            // the chain when the animation ends), then the intro is displayed.
            Start.With(eventIntro.Prepare)
                 .Then(oc => {
                           eventIntro     .PlaySelectSound();
                           backButton     .Hide();
                           View           .AnimateOutLeftwards(oc);
                           reputationController.Hide();
                       })
                 .Then(eventIntro.Display)
                 .Run();
        }
        private    void SelectBestBat()                          {
            // Scans from the last index down and keeps the first unlocked bat. For example, with
            // five bats where 0, 1 and 3 are unlocked, index 4 fails and 3 wins. If none is
            // unlocked, LastBat keeps its old value. Bats must hold at least BatData.Count
            // entries.
            for (var b = BatData.Count - 1; b >= 0; b--) {
                if (Settings.Career.Bats[b].IsUnLocked) {
                    ((ILastBatProvider) Settings.Career).LastBat = b;

                    return;
                }
            }
        }
        /// <summary>
        /// The screen name includes the event name, so each event is tracked separately.
        /// </summary>
        private    void TrackScreen()                            => Analytics.Track.Screen("Career Event Details: " + model.Name);
    }
}
