/*
 * Supplies avatar renaming texts and minimum and maximum name-length messages.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PAG : PUF
    {
        public PAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_AlterAvatar);
        /// <summary>
        /// BB is the only property that passes extra constructor arguments: 58 in the third slot,
        /// with null on each side.
        /// </summary>
        public JWF BB => new JWF(LocalisedStrings.General_MaximumCharacters, null, 58, null);
        public JWF CB => new JWF(LocalisedStrings.General_MinimumCharacter);
        public JWF DB => new JWF(LocalisedStrings.General_Bad);
    }
}
