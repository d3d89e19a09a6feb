/*
 * Provides the not-connected message and the no-data title and text for the items error state, and
 * every read builds a new JWF.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BAG : YDF
    {
        public BAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Items_MainError_NotConnectedText);
        public JWF BB => new JWF(LocalisedStrings.InGame_Items_MainError_NoDataTitle);
        public JWF CB => new JWF(LocalisedStrings.InGame_Items_MainError_NoDataText);
    }
}
