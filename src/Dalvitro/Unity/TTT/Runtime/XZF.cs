/*
 * Holds the item assignment texts: title, action, a general success label shared with EBG.DB, and
 * the unassign success message.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XZF : MUF
    {
        public XZF()
        {
        }

        public JWF AB => new JWF(LocalisedStrings.InGame_Items_Assign);
        public JWF BB => new JWF(LocalisedStrings.InGame_Items_AssignAction);
        public JWF CB => new JWF(LocalisedStrings.General_Success);
        public JWF DB => new JWF(LocalisedStrings.InGame_Items_UnassignSuccess);
    }
}
