/*
 * Mirrors JAG on the same NJF base but reads the customisation search keys instead of the items
 * keys.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KAG : NJF
    {
        public KAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Customizations_Search);
        public JWF BB => new JWF(LocalisedStrings.InGame_Customizations_SearchResults);
    }
}
