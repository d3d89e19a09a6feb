/*
 * Supplies seasons and achievements texts for the player screen, declared out of letter order. AB
 * and BB name achievements and their steps. CB to FB cover the season footer, match and progress.
 * GB and HB reuse the general score and player keys.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OAG : PJF
    {
        public OAG()
        {
        }
        public JWF CB => new JWF(LocalisedStrings.InGame_Player_Seasons_Footer_Bonus);
        public JWF DB => new JWF(LocalisedStrings.InGame_Player_Seasons_Footer_Reward);
        public JWF HB => new JWF(LocalisedStrings.General_Player);
        public JWF GB => new JWF(LocalisedStrings.General_Score);
        public JWF FB => new JWF(LocalisedStrings.InGame_Player_Seasons_Partido);
        public JWF EB => new JWF(LocalisedStrings.InGame_Player_Seasons_Progress);
        public JWF AB => new JWF(LocalisedStrings.InGame_Player_Achievements_Name);
        public JWF BB => new JWF(LocalisedStrings.InGame_Player_Achievements_Steps);
    }
}
