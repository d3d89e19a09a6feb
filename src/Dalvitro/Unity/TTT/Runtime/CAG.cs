using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CAG : ZDF
    {
        public CAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Player);
        public JWF BB => new JWF(LocalisedStrings.General_Score);
        public JWF CB => new JWF(LocalisedStrings.InGame_Scoreboard_Value);
        public JWF DB => new JWF(LocalisedStrings.InGame_Scoreboard_Score);
        public JWF EB => new JWF(LocalisedStrings.InGame_Scoreboard_Copyright);
        /// <summary>
        /// FB carries a {0} placeholder and a \r\n line break, so formatting it takes one argument
        /// and yields two lines.
        /// </summary>
        [RZE]
        public JWF FB => new JWF("Brightfen Studios {0}\r\nAll rights reserved");
    }
}
