/*
 * Provides rename and duplicate texts for items: actions, progress labels, success and error
 * messages, and the rename prompts. Each getter wraps one LocalisedStrings key in a new JWF on
 * every read.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YZF : HRF
    {
        public YZF()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Edit);
        public JWF BB => new JWF(LocalisedStrings.InGame_Items_RenameError);
        public JWF CB => new JWF(LocalisedStrings.InGame_Items_RenameSuccessTitle);
        public JWF DB => new JWF(LocalisedStrings.InGame_Items_RenameSuccess);
        public JWF EB => new JWF(LocalisedStrings.InGame_Items_Duplicate);
        public JWF FB => new JWF(LocalisedStrings.InGame_Items_DuplicateAction);
        public JWF GB => new JWF(LocalisedStrings.InGame_Items_DuplicateError);
        /// <summary>
        /// HB shares General_AlterName with UAG.NB.
        /// </summary>
        public JWF HB => new JWF(LocalisedStrings.General_AlterName);
        /// <summary>
        /// IB and MB are separate rename prompts, and MB's key marks the empty-name case.
        /// </summary>
        public JWF IB => new JWF(LocalisedStrings.InGame_Items_RenameMessage);
        public JWF JB => new JWF(LocalisedStrings.General_Duplicating);
        public JWF KB => new JWF(LocalisedStrings.InGame_Items_DuplicateSuccess);
        public JWF LB => new JWF(LocalisedStrings.General_Renaming);
        public JWF MB => new JWF(LocalisedStrings.InGame_Items_RenameMessageEmpty);
    }
}
