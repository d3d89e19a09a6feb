/*
 * Provides a shortcuts page title and two body texts, two General labels DB and EB, and scoreboard
 * back and help actions; each getter builds a new JWF.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SAG : IAF
    {
        public SAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Shortcuts_Page_Title);
        public JWF BB => new JWF(LocalisedStrings.InGame_Shortcuts_Page_Text1);
        public JWF CB => new JWF(LocalisedStrings.InGame_Shortcuts_Page_Text2);
        public JWF DB => new JWF(LocalisedStrings.General_Wiff);
        public JWF EB => new JWF(LocalisedStrings.General_Waff);
        public JWF FB => new JWF(LocalisedStrings.InGame_Scoreboard_BackAction);
        public JWF GB => new JWF(LocalisedStrings.InGame_Scoreboard_HelpAction);
    }
}
