/*
 * Describes a mini-game career event and turns it into a runnable controller. Both public factory
 * methods lead into one private switch on Id, which picks a builder for that event. Each builder
 * fetches the event's config from CareerEventConfigRepo using Arena and Id. Where the mode needs
 * them, it also adds strategy, scenario or controller providers. It then passes everything to one
 * of three shared constructors, for Skittles, Little House or Squares. Those constructors wrap Id,
 * Level, Name and SessionCoach with a fixed mode label into CareerEventDetails.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Models
{
    public class MiniGameEventModel : EventModel
    {
        /// <summary>
        /// Supplied when the model is created and run each time ArcadeTickerText is read, so the
        /// ticker reflects the metrics at read time rather than at construction.
        /// </summary>
        private readonly Func<EventMetricsStore, string> getArcadeTickerText;

        /// <summary>
        /// opponent and description are kept as SessionCoach and SessionDetails, and the final base
        /// argument is always false for this type.
        /// </summary>
        public MiniGameEventModel(int arenaIndex, int index, CareerLevel level, int prize, int reward, int threshold, string name, string opponent, string description,
            Func<EventMetricsStore, string> textProvider) : base(arenaIndex, index, level, prize, reward, threshold, name, false)
        {
            this.getArcadeTickerText = textProvider;
            SessionCoach = opponent;
            SessionDetails = description;
        }
        
        /// <summary>
        /// Invokes the provider on every read, passing the CustomMetrics held in the base class's
        /// state; a null provider throws here, not in the constructor.
        /// </summary>
        public string ArcadeTickerText => getArcadeTickerText(state.CustomMetrics);
        public string SessionCoach { get; private set; }
        public string SessionDetails { get; private set; }

        /// <summary>
        /// Arcade play builds the same event as career play and differs only in careerEvent being
        /// false.
        /// </summary>
        public override ICareerEventController CreateArcadeEventController() => CreateEventController(false);

        public override ICareerEventController CreateEventController() => CreateEventController(true);

        private ICareerEventController CreateEventController(bool careerEvent)
        {
            // Ids 2 and 16 map to Skittles, 7 and 25 to Little House, and 11 and 20 to Squares;
            // paired events differ only in config and in the providers supplied.
            switch(Id)
            {
                case 2: return GetEvent_02(careerEvent);
                case 7: return GetEvent_07(careerEvent);
                case 11: return GetEvent_11(careerEvent);
                case 16: return GetEvent_16(careerEvent);
                case 20: return GetEvent_20(careerEvent);
                case 25: return GetEvent_25(careerEvent);
                // Any other Id falls back to event 2's builder, which still requests config 02
                // with this model's own Id, not with 2.
                default: return GetEvent_02(careerEvent);
            }
        }
        
        private ICareerEventController CreateLittleHouseEvent(LittleHouseEventConfig config, ILittleHouseStrategyProvider strategyProvider, ILittleHouseScenarios scenarios, bool careerEvent) 
        {
            var evtId = Id;
            var coach = SessionCoach;
            // The fixed label "Little House" is the mode name carried in the details; the coach
            // comes from SessionCoach.
            var details = new CareerEventDetails(evtId, Level, Name, coach, "Little House");
            return new LittleHouseEvent(details, config, strategyProvider, scenarios, careerEvent);
        }

        private ICareerEventController CreateSkittlesEvent(SkittlesEventConfig config, bool careerEvent)
        {
            var evtId = Id;
            var coach = SessionCoach;
            var details = new CareerEventDetails(evtId, Level, Name, coach, "Skittles");
            return new SkittlesEvent(details, config, careerEvent);
        }

        private ICareerEventController CreateSquaresEvent(SquaresEventConfig config, ISquaresControllerProvider controllerProvider, bool careerEvent)
        {
            var evtId = Id;
            var coach = SessionCoach;
            var details = new CareerEventDetails(evtId, Level, Name, coach, "Squares");
            return new SquaresEvent(details, config, controllerProvider, careerEvent);
        }

        private ICareerEventController GetEvent_02(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_02(Arena, Id);
            return CreateSkittlesEvent(config, careerEvent);
        }

        private ICareerEventController GetEvent_07(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_07(Arena, Id);
            // Event 7 uses the club strategy and scenario sets, while event 25 builds the same
            // kind of event with the international ones.
            var strategyProvider = new LittleHouseClubStrategyProvider();
            var scenarios = new LittleHouseClubScenarios();
            return CreateLittleHouseEvent(config, strategyProvider, scenarios, careerEvent);
        }

        private ICareerEventController GetEvent_11(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_11(Arena, Id);
            // Event 11 differs from event 20 only in using config 11 and the national controller
            // provider.
            var controllerProvider = new SquaresNationalControllerProvider();
            return CreateSquaresEvent(config, controllerProvider, careerEvent);
        }

        private ICareerEventController GetEvent_16(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_16(Arena, Id);
            return CreateSkittlesEvent(config, careerEvent);
        }

        private ICareerEventController GetEvent_20(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_20(Arena, Id);
            var controllerProvider = new SquaresInternationalControllerProvider();
            return CreateSquaresEvent(config, controllerProvider, careerEvent);
        }

        private ICareerEventController GetEvent_25(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_25(Arena, Id);
            var strategyProvider = new LittleHouseInternationalStrategyProvider();
            var scenarios = new LittleHouseInternationalScenarios();
            return CreateLittleHouseEvent(config, strategyProvider, scenarios, careerEvent);
        }
    }
}
