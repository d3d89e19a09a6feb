/*
 * Supplies three localised texts for the loading, details and beacon-creation screens, and each
 * read builds a new JWF from one LocalisedStrings entry.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AAG : KWF
    {
        public AAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_General_LoadingScreen);
        public JWF BB => new JWF(LocalisedStrings.General_Details);
        public JWF CB => new JWF(LocalisedStrings.InGame_Items_CreatingBeaconScreen);
    }
}
