/*
 * Match result label: fills the "{0} - {1}" pattern with the two players' game counts, always at
 * font size 100.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Lanrimex.Core.Extensions;
    
    public class MatchEventSpecificResult : EventSpecificResultFactory
    {
        public MatchEventSpecificResult(int p1Games, int p2Games)
        {            
            Text = "{0} - {1}".Fill(p1Games, p2Games);
            FontSize = 100;
        }
    }
}
