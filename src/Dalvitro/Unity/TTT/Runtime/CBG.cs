/*
 * Supplies the lock action label and its success message, each built as a new JWF on every read.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CBG : NAF
    {
        public CBG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Lock);
        public JWF BB => new JWF(LocalisedStrings.General_LockSuccess);
    }
}
