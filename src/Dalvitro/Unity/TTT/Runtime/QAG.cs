/*
 * Provides background-removal and position-saving texts: titles, a details label, success and
 * save-error messages, an unsaved-changes warning and an all-characters label.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QAG : QUF
    {
        public QAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Customizations_BackgroundRemoval_Title);
        public JWF BB => new JWF(LocalisedStrings.General_Details);
        public JWF CB => new JWF(LocalisedStrings.Shop_BackgroundRemovalPicker_Title);
        /// <summary>
        /// DB and FB are separate success keys; EB reads a Shop key while HB reads an InGame one,
        /// so the two save-error texts come from different key families.
        /// </summary>
        public JWF DB => new JWF(LocalisedStrings.InGame_Position_Succed);
        public JWF EB => new JWF(LocalisedStrings.Shop_Position_SaveError);
        public JWF FB => new JWF(LocalisedStrings.InGame_Position_Succesful);
        public JWF GB => new JWF(LocalisedStrings.InGame_Position_Title);
        public JWF HB => new JWF(LocalisedStrings.InGame_Position_TitleSaveError);
        public JWF IB => new JWF(LocalisedStrings.InGame_Position_UnsavedChanges);
        public JWF JB => new JWF(LocalisedStrings.All_Characters);
    }
}
