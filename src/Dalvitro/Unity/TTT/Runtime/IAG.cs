/*
 * Exposes a single all-characters label, built as a new JWF on each read.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IAG : IRF
    {
        public IAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.All_Characters);
    }
}
