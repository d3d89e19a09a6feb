/*
 * Lists eight localised category names for the customisation screen: emote, bubble, text, skin,
 * sanction, status, and entry and exit animations. Each getter returns a newly built JWF, and the
 * empty constructor leaves no state.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DAG : GAF
    {
        public DAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote);
        public JWF BB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Bubble);
        public JWF CB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Text);
        public JWF DB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Skin);
        public JWF EB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Sanction);
        public JWF FB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Status);
        /// <summary>
        /// GB and HB are the paired entry and exit animation labels.
        /// </summary>
        public JWF GB => new JWF(LocalisedStrings.InGame_Customizations_Categories_EntryAnimation);
        public JWF HB => new JWF(LocalisedStrings.InGame_Customizations_Categories_ExitAnimation);
    }
}
