/*
 * Turns a one-off throwdown challenge against a single CPU opponent into a ThrowDownEvent
 * controller. CreateEventController reads the ball colour and table from ArenaData. It resolves
 * the opponent index twice: as a CpuPlayer for the match and through CpuPlayerData for its display
 * name. It then combines these with the stored bestOf and firstTo limits into MatchDetails and
 * CareerEventDetails.
 */
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;

namespace Dalvitro.Unity.TTT.Models
{
    public class ThrowdownEventModel : EventModel
    {
        private readonly int bestOf;
        private readonly int firstTo;
        
        public ThrowdownEventModel(int arena, int index, CareerLevel level, int prize, int reward, int threshold, string name, 
            string challenge, int originalOpponent, int bestOf, int firstTo) : base(arena, index, level, prize, reward, threshold, name, true)
        {
            Challenge = challenge;
            // Challenger holds the opponent's index, not its name; the name is looked up only when
            // the controller is built.
            Challenger = originalOpponent;
            this.bestOf = bestOf;
            this.firstTo = firstTo;
        }

        public string Challenge { get; private set; }
        public int Challenger { get; private set; }

        public override ICareerEventController CreateEventController()
        { 
            var arenaInfo = ArenaData.ForArena(Arena);
            
            var cpuPlayer = CpuPlayer.FromIndex(Challenger);
            
            var tips = QuickTipProvider.CreateForCareer();

            // The CPU player fills Player2, and its Rating feeds both CameraRetreat and
            // MaxBallBounciness.
            var evtDetails = new MatchDetails(Settings.Career, tips, Name, false)
            {
                ArenaIndex = Arena,
                BallColour = arenaInfo.BallColour,
                CameraRetreat = cpuPlayer.Rating,
                FirstTo = firstTo,
                BestOf = bestOf,
                MaxBallBounciness = cpuPlayer.Rating,
                Player2 = cpuPlayer,
                TableIndex = arenaInfo.TableIndex
            };
            
            var id = Id;
            var cpuName = CpuPlayerData.GetForIndex(Challenger).FullName;

            // The opponent's full name fills the slot that training and mini-game events use for
            // the coach, with "Throwdown" as the mode label.
            var details = new CareerEventDetails(id, Level, Name, cpuName, "Throwdown");
            
            return new ThrowDownEvent(details, evtDetails);
        }
    }
}
