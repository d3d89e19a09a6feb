/*
 * Provides shop card, purchase, trial and deactivation texts; four of the fourteen properties are
 * hard-coded English literals marked RZE instead of LocalisedStrings keys.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GAG : HAF
    {
        public GAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.Shop_Card_Evaluation);
        public JWF BB => new JWF(LocalisedStrings.Shop_Card_Purchase);
        /// <summary>
        /// CB, DB, EB and HB take their text fixed in code rather than looking it up from
        /// LocalisedStrings.
        /// </summary>
        [RZE]
        public JWF CB => new JWF("Evaluation Version");
        [RZE]
        public JWF DB => new JWF("Please visit the Settings app to enable purchases for this device.");
        [RZE]
        public JWF EB => new JWF("Purchases disabled");
        public JWF FB => new JWF(LocalisedStrings.Shop_Card_Details);
        public JWF GB => new JWF(LocalisedStrings.Shop_Tabs_Avatars);
        /// <summary>
        /// The \r\n in HB splits the message across two lines.
        /// </summary>
        [RZE]
        public JWF HB => new JWF("Sorry but skins cannot be\r\npurchased with this version.");
        public JWF IB => new JWF(LocalisedStrings.Shop_Purchase_SuccessTitle);
        /// <summary>
        /// JB reads a General scheduling-deletion key rather than a Shop key.
        /// </summary>
        public JWF JB => new JWF(LocalisedStrings.General_SchedulingDeletion);
        public JWF KB => new JWF(LocalisedStrings.Shop_Purchase_SuccessMessage);
        public JWF LB => new JWF(LocalisedStrings.Shop_Trial_Description);
        public JWF MB => new JWF(LocalisedStrings.General_Purchasing);
        public JWF NB => new JWF(LocalisedStrings.Shop_SkinDeactivation_Category);
    }
}
