/*
 * Supplies a fatal error text, a contact-support label and a two-slot format.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YAG : LAF
    {
        public YAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Error_FatalError);
        /// <summary>
        /// Passed to String.Format, BB needs two arguments: ("Oops", "Code 7") puts them on
        /// separate lines.
        /// </summary>
        [RZE]
        public JWF BB => new JWF("{0}\n{1}");
        public JWF CB => new JWF(LocalisedStrings.General_ContactSupport);
    }
}
