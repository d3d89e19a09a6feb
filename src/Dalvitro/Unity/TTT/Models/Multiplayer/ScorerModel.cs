/*
 * Holds the names and country values of the two players for the scorer; MatchViewModel fills the
 * country values from each player's FlagCode.
 */
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class ScorerModel
    {
        public ScorerModel(string p1Name, string p2Name, int p1Country, int p2Country)
        {
            P1Name = p1Name;
            P2Name = p2Name;
            P1Country = p1Country;
            P2Country = p2Country;
        }

        public int P1Country { get; private set; }
        public string P1Name { get; private set; }
        public int P2Country { get; private set; }
        public string P2Name { get; private set; }
    }
}
