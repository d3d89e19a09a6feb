/*
 * Provides the favorites, worlds and joined tab labels plus a close label; BB borrows the PC
 * controls close key.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LAG : AEF
    {
        public LAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Tabs_Favorites);
        public JWF BB => new JWF(LocalisedStrings.InGame_Controls_PC_Close);
        public JWF CB => new JWF(LocalisedStrings.General_Tabs_Worlds);
        public JWF DB => new JWF(LocalisedStrings.General_Tabs_Joined);
    }
}
