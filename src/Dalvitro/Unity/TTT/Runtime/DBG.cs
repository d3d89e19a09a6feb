/*
 * Provides a details label and picks a reloading message by an integer code.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DBG : KRF
    {
        public DBG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Details);
        /// <summary>
        /// Codes 4 and 5 pick the longer-time variants A and B with 70 and 80; every other int,
        /// including 0 and negatives, falls back to message A with 70, so BB(3) gives the default.
        /// </summary>
        public JWF BB(int a)
        {
            switch (a)
            {
                case 4: return new JWF(LocalisedStrings.InGame_General_ReloadingMessage_AWithLongerTimeRequest, 70, null, null);
                case 5: return new JWF(LocalisedStrings.InGame_General_ReloadingMessage_BWithLongerTimeRequest, 80, null, null);
                default: return new JWF(LocalisedStrings.InGame_General_ReloadingMessage_A, 70, null, null);
            }
        }
    }
}
