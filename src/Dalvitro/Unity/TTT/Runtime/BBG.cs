/*
 * Gathers 22 localised texts for the menu's assignment, campaign-reward, segmentation, region,
 * faction and race screens. Each property getter constructs a fresh JWF around one
 * LocalisedStrings entry and caches nothing, so each read allocates.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BBG : MAF
    {
        public BBG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Menu_AssignCriteria);
        public JWF BB => new JWF(LocalisedStrings.InGame_Menu_AssignBack);
        public JWF CB => new JWF(LocalisedStrings.InGame_Menu_AssignHelp);
        /// <summary>
        /// DB, GB, HB and UB read General keys that other screens can share, while the rest of this
        /// class reads InGame_Menu keys.
        /// </summary>
        public JWF DB => new JWF(LocalisedStrings.General_See);
        public JWF EB => new JWF(LocalisedStrings.InGame_Menu_BuildInfo);
        /// <summary>
        /// FB is the campaign reward error and KB its success counterpart, held under separate
        /// keys.
        /// </summary>
        public JWF FB => new JWF(LocalisedStrings.InGame_Menu_CampaignRewardError);
        public JWF GB => new JWF(LocalisedStrings.General_Skip);
        public JWF HB => new JWF(LocalisedStrings.General_Ready);
        public JWF IB => new JWF(LocalisedStrings.InGame_Menu_Segmentation);
        public JWF JB => new JWF(LocalisedStrings.InGame_Menu_UnitSegment);
        public JWF KB => new JWF(LocalisedStrings.InGame_Menu_CampaignRewardSuccess);
        public JWF LB => new JWF(LocalisedStrings.InGame_Menu_Campaign);
        public JWF MB => new JWF(LocalisedStrings.InGame_Menu_Decentralisation);
        public JWF NB => new JWF(LocalisedStrings.InGame_Menu_ProfileNotSynchronized);
        public JWF OB => new JWF(LocalisedStrings.InGame_Menu_AssignDone);
        public JWF PB => new JWF(LocalisedStrings.InGame_Menu_Country);
        public JWF QB => new JWF(LocalisedStrings.InGame_Menu_Region);
        public JWF RB => new JWF(LocalisedStrings.InGame_Menu_Assign);
        public JWF SB => new JWF(LocalisedStrings.InGame_Menu_Faction);
        public JWF TB => new JWF(LocalisedStrings.InGame_Menu_Race);
        public JWF UB => new JWF(LocalisedStrings.General_Collect);
        /// <summary>
        /// VB is the any-race option, which has its own key apart from TB's race label.
        /// </summary>
        public JWF VB => new JWF(LocalisedStrings.InGame_Menu_RaceAny);
    }
}
