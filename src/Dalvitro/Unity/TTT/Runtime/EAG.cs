/*
 * Supplies event join and here labels plus ongoing and maintenance status texts, each built as a
 * new JWF on every read.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EAG : EBF
    {
        public EAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Events_Join);
        public JWF BB => new JWF(LocalisedStrings.InGame_Events_Here);
        public JWF CB => new JWF(LocalisedStrings.General_Ongoing);
        public JWF DB => new JWF(LocalisedStrings.General_Maintenance);
    }
}
