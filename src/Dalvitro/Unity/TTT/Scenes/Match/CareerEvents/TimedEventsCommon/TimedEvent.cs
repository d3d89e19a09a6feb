using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.Chains;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    /// <summary>
    /// Base class for timed events like Squares and Targets.
    /// </summary>
    public abstract class TimedEvent : CareerEventBase
    {

        /// <summary>
        /// Metrics for major events, like changing the ball colour or using time credits.
        /// </summary>
        protected readonly EventMetricsStore metricsStore;

        /// <summary>
        /// The controller (business logic).
        /// </summary>
        protected TimedEventController controller;

        /// <summary>
        /// Created the model to manage the metrics for this event.
        /// </summary>
        /// <param name="eventDetails">The details for the event, like the caption and whether it has even started.</param>
        /// <param name="isCareerEvent">True if the event is part of Career mode; otherwise False.</param>
        protected TimedEvent(CareerEventDetails eventDetails, bool isCareerEvent) : base(eventDetails, isCareerEvent)
        {
            // Every event id used here must already exist in the career settings, because the
            // metrics store is looked up by that id.
            metricsStore = Settings.Career.Events[eventDetails.Id].CustomMetrics;
        }

        /// <summary>
        /// Timed events use the direct-play intro.
        /// </summary>
        /// <param name="onQuit">Not used.</param>
        public override ICareerEventIntro CreateIntro(Action onQuit) => new DirectPlayIntroVisualisation();

        /// <summary>
        /// Handles a restored session for the player.
        /// </summary>
        /// <param name="state">Populated with the current time state.</param>
        public virtual void RecoverEvent(TimedEventGameState state)
        {
            // The accessor is restored before any branch, so that completing the recovered event
            // can hand it back to the main menu.
            EventContext.DirectAccessor = MainMenuDirectAccessorDtoMapper.FromDto(state.DirectAccessor);

            // A saved session resumes on whichever end screen it was showing. The scorer and
            // environment are rebuilt first so the screen reads restored values.
            if (state.DisplayingCareerProgress)
            {
                RecoverScorer(state);
                controller.RecoverEnvironment(state.View);
                RecoverToCareerProgress(state.CareerProgress);
            }
            else if (state.DisplayingTimesUp)
            {
                RecoverScorer(state);
                controller.RecoverEnvironment(state.View);
                // The times-up branch runs only when career progress was not being shown, so the
                // career progress screen takes precedence if both flags are set.
                controller.RecoverToTimesUp(state.TimesUp);
            }
            else
            {
                // With no end screen saved, the event prepares and loads from the start, in that
                // order, and nothing from the saved session is used.
                Start.With(controller.Prepare).Then(controller.Load).Run();
            }
        }

        /// <summary>
        /// Dispose of the controller.
        /// </summary>
        protected override void OnDispose()
        {
            controller.DisposeIfNotNull();
        }


        /// <summary>
        /// Tidy up then switch to <see cref="Levels.MainMenu"/>.
        /// </summary>
        protected virtual void OnEventComplete()
        {
            // Play time is paused and saved before either exit path, so time spent on the
            // transition is not counted.
            playTimeTracker.PauseAndSave();

            if (isCareerEvent)
            {
                OnCareerEventComplete();
            }
            else
            {
                // Input is disabled before switching level so that no input reaches the match
                // during the advert or the load.
                Context.Input.Disable();
                // The accessor is copied to the main menu entry point before the switch, so the
                // menu can use it on arrival.
                MainMenuEntryPointBase.DirectAccessor = EventContext.DirectAccessor;
                SwitchLevel.WithAdTo(Levels.MainMenu, remoteConfigAdvertBridge, AdPlacement);
            }
        }

        /// <summary>
        /// Default recovery from a saved scorer.
        /// </summary>
        /// <param name="state">Contains the scorer's state.</param>
        protected abstract void RecoverScorer(TimedEventGameState state);

        /// <summary>
        /// Decorates the save method to include the defined class-specific variables.
        /// </summary>
        /// <param name="state">The partially-populated state.</param>
        protected void SaveGameState(TimedEventGameState state)
        {
            // This flag is written before the base save, so it is set on the state before the base
            // save method runs.
            state.IsCareerEvent = isCareerEvent;

            base.SaveGameState(state);
        }
        #region IAdvert members

        /// <summary>
        /// Career and arcade play use separate advert placements.
        /// </summary>
        protected override AdPlacement AdPlacement => isCareerEvent ? AdPlacement.TimedEventCareer : AdPlacement.TimedEventArcade;

        #endregion
    }
}
