/*
 * Base for the match scene's entry point: on delayed awake it sends unlicensed players back to the
 * main menu unless the current event is a quick game, sets up the match camera and input
 * detectors, then either starts EventContext.CurrentEvent or, if none is set, rebuilds one from
 * the game state saved on disk. Recovery dispatches on the saved event kind to a TryRecovering
 * helper that builds the matching event type, and a failure along the way switches to the main
 * menu scene with a fresh MainMenuDirectAccess. Saving wraps the current event's own saved state,
 * and the disk copy is deleted on resume. Static factories build specific career events from fixed
 * ids.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using UnityEngine;

namespace Dalvitro.Unity.TTT.EntryPoints
{
    public abstract class MatchEntryPointBase : Scenes.EntryPoint
    {
        protected MatchEntryPointBase(Func<IRegisterServices> registrations) : base(registrations)
        {
        }

#pragma warning disable 169

        /// <summary>
        /// Each factory below builds a career event controller from a fixed CareerEventProvider id
        /// and casts it to the expected type; the cast throws InvalidCastException if that id
        /// yields a different controller type.
        /// </summary>
        [UsedImplicitly]
        static AccuracyZonesEvent GetAccuracyZonesEvent()
        {
            var eventId = 0;
            return (AccuracyZonesEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static HalfTableEvent GetHalfTableEvent()
        {
            var eventId = 13;
            return (HalfTableEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static IKnockoutEvent GetKnockoutEvent()
        {
            // Written before CreateEventController runs, so the controller is created with the
            // last bat already set to 8.
            Settings.Career.LastBat = 8;

            var eventId = 1;
            return (IKnockoutEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static LeagueEvent GetLeagueEvent()
        {
            Settings.Career.LastBat = 8;

            var eventId = 6;
            return (LeagueEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static LittleHouseEvent GetLittleHouseEvent()
        {
            Settings.Career.LastBat = 8;

            var eventId = 7;
            return (LittleHouseEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static MostReturnsEvent GetMostReturnsEvent()
        {
            var eventId = 4;
            return (MostReturnsEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static QuickGameEvent GetQuickGameEvent()
        {
            // Builds a quick match, first to 3 and best of 1, against CPU player 0 in the Dttc
            // arena; the CPU rating sets both camera retreat and maximum ball bounciness.
            var cpuPlayerId = 0;
            var arena = ArenaData.Dttc;
            var cpuPlayer = CpuPlayer.FromIndex(cpuPlayerId);
            var quickTip = QuickTipProvider.CreateForQuickGame();
            var details = new MatchDetails(Settings.QuickGame, quickTip, "Quick Game")
            {
                ArenaIndex = arena.Index,
                BallColour = arena.BallColour,
                CameraRetreat = cpuPlayer.Rating,
                FirstTo = 3,
                BestOf = 1,
                HumanBatIndex = 4,
                MaxBallBounciness = cpuPlayer.Rating,
                MaxBatId = 7,
                Player1 = HumanPlayer.FromSettings(),
                Player2 = cpuPlayer,
                TableIndex = arena.TableIndex
            };

            return new QuickGameEvent(details);
        }

        [UsedImplicitly]
        static SkittlesEvent GetSkittlesEvent()
        {
            var eventId = 16;
            return (SkittlesEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static GroupBasedKnockoutEvent GetSpecialEvent()
        {
            Settings.Career.LastBat = 8;

            var eventId = 8;
            return (GroupBasedKnockoutEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static SquaresEvent GetSquaresEvent()
        {
            var eventId = 20;
            return (SquaresEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        [UsedImplicitly]
        static ThrowDownEvent GetThrowDownEvent()
        {
            var eventId = 3;
            return (ThrowDownEvent)CareerEventProvider.GetById(eventId).CreateEventController();
        }

        void DeveloperDirectAccess()
        {
            // Only fills an empty slot, so an event already placed in EventContext is kept.
            if (EventContext.CurrentEvent != null)
                return;

            EventContext.CurrentEvent = GetQuickGameEvent();
        }

        static void AllowOnlyUnlicensedQuickGames()
        {
            if (EventContext.CurrentEvent == null)
                return;

            // Exact type comparison: a subclass of QuickGameEvent still goes through the licence
            // check.
            var match = EventContext.CurrentEvent.GetType() == typeof(QuickGameEvent);

            if (match)
                return;

            var checker = SL.Get<ILicenceChecker>();

            if (checker.IsLicensed)
                return;

            SwitchToMainMenu();
        }

        static void SwitchToMainMenu()
        {
            // Deleting first means the main menu finds no saved state, and setting DirectAccessor
            // makes MainMenuEntryPointBase skip its own recovery, so level 1 opens the plain main
            // menu rather than restoring a saved screen.
            GameState.DeleteFromDisk();

            MainMenuEntryPointBase.DirectAccessor = new MainMenuDirectAccess();

            Application.LoadLevel(1);
        }

        static void TryEventRecovery()
        {
            try
            {
                // Without a saved state, or with one that is not an event, there is nothing to
                // rebuild and the menu is loaded.
                if (!GameState.Available)
                {
                    SwitchToMainMenu();

                    return;
                }

                var state = GameState.ReadFromDisk();

                if (!state.IsEvent)
                {
                    SwitchToMainMenu();

                    return;
                }

                // Flags are tested in order, so IsGroupBasedKnockout is checked before IsKnockout
                // and a state reporting both is rebuilt as a group-based knockout; an unrecognised
                // kind returns to the menu.
                if (state.Event.IsQuickGame)
                    TryRecoveringQuickGame(state);
                else if (state.Event.IsThrowdown)
                    TryRecoveringThrowdown(state);
                else if (state.Event.IsGroupBasedKnockout)
                    TryRecoveringGroupBasedKnockout(state);
                else if (state.Event.IsKnockout)
                    TryRecoveringKnockout(state);
                else if (state.Event.IsLeague)
                    TryRecoveringLeague(state);
                else if (state.Event.IsTimedEvent)
                    TryRecoveringTimedEvent(state);
                else
                    SwitchToMainMenu();
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
            finally
            {
                // Runs on every path, including after an exception or a switch to the menu, so the
                // same saved state is not recovered twice.
                GameState.DeleteFromDisk();
            }

            // Authentication is started with an empty callback whether recovery succeeded or
            // switched to the menu.
            SL.Get<IGameService>().Authenticate(delegate
            {
            });
        }

        /// <summary>
        /// Each TryRecovering helper wraps construction in its own try, so a bad saved payload
        /// switches to the menu without reaching the outer catch.
        /// </summary>
        static void TryRecoveringGroupBasedKnockout(SavedGameState state)
        {
            try
            {
                EventContext.CurrentEvent = new GroupBasedKnockoutEvent(state.Event.GroupBasedKnockout);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        static void TryRecoveringKnockout(SavedGameState state)
        {
            try
            {
                // Unlike the other helpers, knockouts come from IScreenFactory's Tournament
                // factory instead of a direct constructor.
                EventContext.CurrentEvent = SL.Get<IScreenFactory>().Tournament.CreateKnockoutEvent(state.Event.Knockout);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        static void TryRecoveringLeague(SavedGameState state)
        {
            try
            {
                EventContext.CurrentEvent = new LeagueEvent(state.Event.League);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        static void TryRecoveringQuickGame(SavedGameState state)
        {
            try
            {
                EventContext.CurrentEvent = new QuickGameEvent(state.Event.QuickGame);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        static void TryRecoveringThrowdown(SavedGameState state)
        {
            try
            {
                EventContext.CurrentEvent = new ThrowDownEvent(state.Event.Throwdown);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        static void TryRecoveringTimedEvent(SavedGameState state)
        {
            try
            {
                var careerEvent = CareerEventProvider.GetById(state.Event.Timed.Details.Id);

                TimedEvent timedEvent;

                // The saved IsCareerEvent flag decides between the career and the arcade
                // controller for the same event id.
                if (state.Event.Timed.IsCareerEvent)
                    timedEvent = (TimedEvent)careerEvent.CreateEventController();
                else
                    timedEvent = (TimedEvent)careerEvent.CreateArcadeEventController();

                // CurrentEvent is assigned before RecoverEvent runs, so it stays set even if
                // RecoverEvent throws and the catch switches to the menu.
                EventContext.CurrentEvent = timedEvent;

                timedEvent.RecoverEvent(state.Event.Timed);
            }
            catch (Exception)
            {
                SwitchToMainMenu();
            }
        }

        protected override void OnDelayedAwake()
        {
            // Runs first, while CurrentEvent still holds whatever was set before this scene awoke.
            AllowOnlyUnlicensedQuickGames();

            Scenes.Match.Controllers.Environment.LoadCameraForMatch();

            Dalvitro.Unity.Behaviours.InputDispatcher.Instance.AddGuiLayerDetector(UnityInstances.Common.GuiCamera).AddWorldLayerDetector();

            // With no current event, recovery from disk takes over and StartEvent is not called
            // here.
            if (EventContext.CurrentEvent == null)
            {
                TryEventRecovery();
                return;
            }

            EventContext.CurrentEvent.StartEvent();
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            EventContext.CurrentEvent.DisposeIfNotNull();
        }

        protected override void OnResume()
        {
            base.OnResume();

            GameState.DeleteFromDisk();
        }

        protected override SavedGameState SaveGameState()
        {
            // Without an event there is nothing to save and null is returned; otherwise the event
            // supplies its own state, wrapped as the Event part.
            if (EventContext.CurrentEvent == null)
                return null;

            return new SavedGameState
            {
                Event = EventContext.CurrentEvent.SaveGameState()
            };
        }
    }
}
