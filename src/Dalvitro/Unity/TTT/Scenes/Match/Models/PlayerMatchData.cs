using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    /// <summary>
    /// Which end a player stands at and their player number.
    /// </summary>
    public class PlayerMatchData
    {
        public PlayerMatchData()
        {
        }

        public PlayerMatchData(Ends end, int number)
        {
            Number = number;
            End = end;
        }

        private Ends End { get; set; }
        public int Number { get; set; }

        /// <summary>
        /// WARNING only use this for special cases, eg, portrait, so keep it for things like setting refs
        /// video and replay, everything else would seem to be predicated on the use of Ends and players
        /// swapping sides
        /// </summary>
        public int EndMultiplier => (int)End;
    }
}
