/*
 * Provides a connection error text and a network retry action label, each built fresh on every
 * read.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XAG : KAF
    {
        public XAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Error_ConnectionError);
        public JWF BB => new JWF(LocalisedStrings.General_NetworkRetryAction);
    }
}
