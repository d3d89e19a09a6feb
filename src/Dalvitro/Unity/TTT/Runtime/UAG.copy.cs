using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Lists 18 emote labels for the customisation emote category, from greetings and reactions to
    /// a custom slot. Each getter constructs a fresh JWF from a LocalisedStrings key, and the class
    /// keeps no state.
    /// </summary>
    public sealed class UAG : BEF
    {
        public UAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Hey);
        public JWF BB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Yes);
        public JWF CB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_No);
        public JWF DB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Sry);
        public JWF EB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Laugh);
        public JWF FB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Cry);
        public JWF GB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Heart);
        public JWF HB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Wave);
        /// <summary>
        /// IB and RB use separate keys, Boring and Bored, so each needs its own translation.
        /// </summary>
        public JWF IB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Boring);
        public JWF JB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Think);
        public JWF KB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Ugly);
        public JWF LB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Yikes);
        public JWF MB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Drool);
        /// <summary>
        /// NB is the only label outside the emote key family; it reads General_AlterName, the same
        /// key YZF.HB uses.
        /// </summary>
        public JWF NB => new JWF(LocalisedStrings.General_AlterName);
        /// <summary>
        /// OB is the custom-emote label, and PB to RB follow it as further emotes.
        /// </summary>
        public JWF OB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Custom);
        public JWF PB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Two);
        public JWF QB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Duh);
        public JWF RB => new JWF(LocalisedStrings.InGame_Customizations_Categories_Emote_Bored);
    }
}
