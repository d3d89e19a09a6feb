/*
 * Collects tutorial, campaign-won, other-info, success, error and pending-purchase texts, and each
 * read builds a fresh JWF from a LocalisedStrings key.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EBG : LRF
    {
        public EBG()
        {
        }

        public JWF AB => new JWF(LocalisedStrings.InGame_Shortcuts_Tutorials);
        public JWF BB => new JWF(LocalisedStrings.InGame_Info_WonCampaign);
        public JWF CB => new JWF(LocalisedStrings.InGame_Info_Others);
        /// <summary>
        /// DB and EB are separate success texts, a general one and an IAP skin one.
        /// </summary>
        public JWF DB => new JWF(LocalisedStrings.General_Success);
        public JWF EB => new JWF(LocalisedStrings.IAP_Skin_Success);
        public JWF FB => new JWF(LocalisedStrings.Error_Generic);
        public JWF GB => new JWF(LocalisedStrings.Marketplace_Purchase_PendingMessage);
    }
}
