/*
 * Holds the names, units and per-category stat labels for the menu statistics: score, football,
 * air, ground, underwater, clairvoyant and flying.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MAG : IEF
    {
        public MAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Menu_Categories_Names);
        public JWF BB => new JWF(LocalisedStrings.InGame_Menu_Units);
        /// <summary>
        /// CB to IB each read an InGame_Menu_Stats key, while AB and BB use the category-names and
        /// units keys.
        /// </summary>
        public JWF CB => new JWF(LocalisedStrings.InGame_Menu_Stats_Score);
        public JWF DB => new JWF(LocalisedStrings.InGame_Menu_Stats_Football);
        public JWF EB => new JWF(LocalisedStrings.InGame_Menu_Stats_Air);
        public JWF FB => new JWF(LocalisedStrings.InGame_Menu_Stats_Ground);
        public JWF GB => new JWF(LocalisedStrings.InGame_Menu_Stats_Underwater);
        public JWF HB => new JWF(LocalisedStrings.InGame_Menu_Stats_Clairvoyant);
        public JWF IB => new JWF(LocalisedStrings.InGame_Menu_Stats_Flying);
    }
}
