/*
 * Supplies the search-box and search-results labels for the items screen; KAG has the same shape
 * for customisations.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JAG : NJF
    {
        public JAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Items_Search);
        public JWF BB => new JWF(LocalisedStrings.InGame_Items_SearchResults);
    }
}
