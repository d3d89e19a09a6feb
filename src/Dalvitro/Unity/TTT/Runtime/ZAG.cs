/*
 * Gives the expired-token error, the scene-transition popup text for the same case and a details
 * label.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZAG : RUF
    {
        public ZAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Error_TokenExpired);
        public JWF BB => new JWF(LocalisedStrings.InGame_SceneTransition_TokenExpiredPopup);
        public JWF CB => new JWF(LocalisedStrings.General_Details);
    }
}
