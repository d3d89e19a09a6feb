/*
 * Mini-game score label: each score is formatted with "N0" (group separators, no decimals), and
 * the font shrinks as the text gets longer.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Lanrimex.Core.Extensions;
    
    public class MiniGameEventSpecificResult : EventSpecificResultFactory
    {        
        public MiniGameEventSpecificResult(int p1Score, int p2Score)
        {
            Text = "{0} - {1}".Fill(p1Score.ToString("N0"), p2Score.ToString("N0"));
            
            FontSize = 100;
            
            // Texts up to 6 characters keep 100. Beyond that, each extra character takes off 10: a
            // 9-character text gives 100 - (9 - 1 - 5) * 10 = 70, and from 17 characters on the
            // result is clamped to 0.
            if (Text.Length > 5)
            {
                FontSize -= (Text.Length - 1 - 5) * 10;
            }
            
            if (FontSize < 0)
            {
                FontSize = 00;
            }
        }
    }
}
