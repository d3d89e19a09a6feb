/*
 * Gives empty-state texts for the items screen's bubble, item and taunt lists; BB is an RZE-marked
 * literal instead of a localised key.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HAG : OUF
    {
        public HAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Items_EmptyState_Bubble);
        [RZE]
        public JWF BB => new JWF("");
        public JWF CB => new JWF(LocalisedStrings.InGame_Items_EmptyState_Item);
        public JWF DB => new JWF(LocalisedStrings.InGame_Items_EmptyState_Taunt);
    }
}
