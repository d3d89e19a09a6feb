/*
 * Describes a training career event and builds its controller for Accuracy Zones, Most Returns or
 * Half Table sessions. Career and arcade requests share one switch on Id. Each case loads its
 * config from CareerEventConfigRepo by Arena and Id and passes it to a shared builder, adding a
 * club or international controller provider for Accuracy Zones. The builders package Id, Level,
 * Name and SessionCoach with a fixed mode label into CareerEventDetails. ArcadeTickerText is
 * computed on demand from the base state's CustomMetrics by the provider given at construction.
 */
using System;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Models
{
    public class TrainingEventModel : EventModel
    {
        /// <summary>
        /// Evaluated on each read of ArcadeTickerText, never at construction, so a null provider
        /// surfaces only when the ticker is read.
        /// </summary>
        private readonly Func<EventMetricsStore, string> getArcadeTickerText;

        public TrainingEventModel(int arenaIndex, int index, CareerLevel level, int prize, int reward, int threshold, string name, 
            string opponent, string description, Func<EventMetricsStore, string> textProvider) : base(arenaIndex, index, level, prize, reward, threshold, name, false)
        {
            this.getArcadeTickerText = textProvider;
            SessionCoach = opponent;
            SessionDetails = description;
        }
        
        public string ArcadeTickerText => getArcadeTickerText(state.CustomMetrics);
        public string SessionCoach { get; private set; }
        public string SessionDetails { get; private set; }

        /// <summary>
        /// The arcade and career paths build identical events apart from the careerEvent flag.
        /// </summary>
        public override ICareerEventController CreateArcadeEventController() => CreateEventController(false);

        public override ICareerEventController CreateEventController() => CreateEventController(true);

        private ICareerEventController CreateEventController(bool careerEvent)
        {
            // Ids 0 and 18 map to Accuracy Zones, 4 and 9 to Most Returns, and 13 and 22 to Half
            // Table.
            switch(Id)
            {
                case 0: return CreateEvent_0(careerEvent);
                case 4: return CreateEvent_4(careerEvent);
                case 9: return CreateEvent_9(careerEvent);
                case 13: return CreateEvent_13(careerEvent);
                case 18: return CreateEvent_18(careerEvent);
                case 22: return CreateEvent_22(careerEvent);
                // There is no fallback: any other Id returns null from both the career and arcade
                // factory methods.
                default: return null;
            }
        }
        
        private ICareerEventController CreateAccuracyZonesEvent(AccuracyZonesEventConfig config, IAccuracyZonesControllerProvider provider, bool careerEvent)
        {
            var id = Id;
            var level = Level;
            var coach = SessionCoach;
            // The label "Accuracy Zones" names the mode, and the provider decides which controller
            // set the event uses.
            var details = new CareerEventDetails(id, level, Name, coach, "Accuracy Zones");
            return new AccuracyZonesEvent(details, config, provider, careerEvent);
        }

        private ICareerEventController CreateHalfTableEvent(HalfTableEventConfig config, bool careerEvent)
        {
            var id = Id;
            var level = Level;
            var coach = SessionCoach;
            var details = new CareerEventDetails(id, level, Name, coach, "Half Table");
            return new HalfTableEvent(details, config, careerEvent);
        }

        private ICareerEventController CreateEvent_0(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_00(Arena, Id);
            // Event 0 uses the club controller provider; event 18 builds the same mode with the
            // international provider and its own config.
            var provider = new AccuracyZonesClubControllerProvider();
            
            return CreateAccuracyZonesEvent(config, provider, careerEvent);
        }

        private ICareerEventController CreateEvent_4(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_04(Arena, Id);
                        
            // Events 4 and 9 share CreateMostReturnsEvent and differ only in the config loaded.
            return CreateMostReturnsEvent(config, careerEvent);
        }

        private ICareerEventController CreateEvent_9(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_9(Arena, Id);

            return CreateMostReturnsEvent(config, careerEvent);
        }   
        
        private ICareerEventController CreateEvent_13(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_13(Arena, Id);
            // Events 13 and 22 both become Half Table events and differ only in config, with no
            // extra provider needed.
            return CreateHalfTableEvent(config, careerEvent);
        }

        private ICareerEventController CreateEvent_18(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_18(Arena, Id);
            
            var provider = new AccuracyZonesInternationalControllerProvider();           
            return CreateAccuracyZonesEvent(config, provider, careerEvent);
        } 

        private ICareerEventController CreateEvent_22(bool careerEvent)
        {
            var config = CareerEventConfigRepo.Config_22(Arena, Id);
            return CreateHalfTableEvent(config, careerEvent);
        }
        
        /// <summary>
        /// Built like the other two builders; only the "Most Returns" label and the event type
        /// differ.
        /// </summary>
        private ICareerEventController CreateMostReturnsEvent(MostReturnsEventConfig config, bool careerEvent)
        {
            var id = Id;
            var level = Level;
            var coach = SessionCoach;
            var details = new CareerEventDetails(id, level, Name, coach, "Most Returns");
            return new MostReturnsEvent(details, config, careerEvent);
        }
    }
}
