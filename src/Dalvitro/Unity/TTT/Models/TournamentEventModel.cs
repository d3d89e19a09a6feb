/*
 * Builds a tournament career event with several opponents, whose format depends on TournamentType.
 * CreateEventController assembles MatchDetails from arena data and the stored set limits. It
 * labels the event with the translated type name from GetEventType. It then creates a League,
 * Knockout or GroupBasedKnockout controller, and each one receives the same details and the
 * opponentIds array. The Knockout variant comes from the Tournament member of the IScreenFactory
 * returned by SL.Get rather than being constructed directly.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Models
{
    public class TournamentEventModel : EventModel
    {
        private readonly int bestOf;
        private readonly int firstTo;
        /// <summary>
        /// Holds a reference to the caller's array, which is handed unchanged to whichever
        /// tournament controller is built.
        /// </summary>
        private readonly int[] opponentIds;
        
        public TournamentEventModel(int arenaIndex, int index, CareerLevel level, int prize, int reward, int threshold, string name, 
            string eventType, string gameStyle, string opponent, int numberOfSets, int firstTo, int[] opponentIds, TournamentType tournamentType)
            : base(arenaIndex, index, level, prize, reward, threshold, name, false)
        {
            EventType = eventType;
            GameStyle = gameStyle;
            SpecialGuest = opponent;
            // numberOfSets is stored as bestOf and ends up as BestOf in MatchDetails.
            this.bestOf = numberOfSets;
            this.firstTo = firstTo;
            this.opponentIds = opponentIds;
            TournamentType = tournamentType;
        }

        public string EventType { get; private set; }
        public string GameStyle { get; private set; }
        public string SpecialGuest { get; private set; }
        public TournamentType TournamentType { get; private set; }

        public override ICareerEventController CreateEventController()
        {
            var arenaInfo = ArenaData.ForArena(Arena);
            
            var tips = QuickTipProvider.CreateForCareer();

            // Unlike a throwdown, no Player2 is set here; the opponent indices reach the
            // controller separately through opponentIds.
            var evtDetails = new MatchDetails(Settings.Career, tips, Name, false)
            {
                ArenaIndex = Arena,
                BallColour = arenaInfo.BallColour,
                FirstTo = firstTo,
                BestOf = bestOf,
                TableIndex = arenaInfo.TableIndex
            };
            
            var eventDetails = new CareerEventDetails(Id, Level, Name, SpecialGuest, GetEventType(TournamentType));

            // Any TournamentType other than these three yields a null controller.
            switch(TournamentType)
            {
                case TournamentType.League: return new LeagueEvent(eventDetails, evtDetails, opponentIds);
                case TournamentType.Knockout: return SL.Get<IScreenFactory>().Tournament.CreateKnockoutEvent(eventDetails, evtDetails, opponentIds);
                case TournamentType.GroupBasedKnockout: return new GroupBasedKnockoutEvent(eventDetails, evtDetails, opponentIds);
                default: return null;
            }
        }
        
        private static string GetEventType(TournamentType type)
        {
            switch(type)
            {
                case TournamentType.League: return TempTranslationsProvider.Get("TournamentType.League");
                case TournamentType.Knockout: return TempTranslationsProvider.Get("TournamentType.Knockout");
                case TournamentType.GroupBasedKnockout: return TempTranslationsProvider.Get("TournamentType.GroupBasedKnockout");
                // Unrecognised types get the literal "Unknown", which is not passed through
                // TempTranslationsProvider.
                default: return "Unknown";
            }
        }
    }
}
