/*
 * Supplies the join-or-leave failure text and the retry action and message for taking part in an
 * event.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WAG : JAF
    {
        public WAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Error_UnableToJoinLeaveError);
        public JWF BB => new JWF(LocalisedStrings.Event_Partecipate_RetryAction);
        public JWF CB => new JWF(LocalisedStrings.Event_Partecipate_RetryMessage);
    }
}
