/*
 * Provides titles and actions for error popups in three kinds, generic, network and purchase, plus
 * a swipe action; each getter builds a new JWF.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FAG : NUF
    {
        public FAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_ErrorPopup_Title);
        public JWF BB => new JWF(LocalisedStrings.InGame_ErrorPopup_NetworkTitle);
        public JWF CB => new JWF(LocalisedStrings.InGame_ErrorPopup_PurchaseTitle);
        /// <summary>
        /// AB to CB are titles and DB to FB the matching actions, in the same generic, network,
        /// purchase order; GB has no title counterpart.
        /// </summary>
        public JWF DB => new JWF(LocalisedStrings.InGame_ErrorPopup_Action);
        public JWF EB => new JWF(LocalisedStrings.InGame_ErrorPopup_NetworkAction);
        public JWF FB => new JWF(LocalisedStrings.InGame_ErrorPopup_PurchaseAction);
        public JWF GB => new JWF(LocalisedStrings.InGame_ErrorPopup_SwipeAction);
    }
}
