/*
 * Supplies item deletion texts, AB for the action, BB for success and CB for failure, with the
 * failure text declared first.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZZF : FRF
    {
        public ZZF()
        {
        }
        public JWF CB => new JWF(LocalisedStrings.InGame_Items_DeleteFailure);
        public JWF AB => new JWF(LocalisedStrings.InGame_Items_Delete);
        public JWF BB => new JWF(LocalisedStrings.InGame_Items_DeleteSuccess);
    }
}
