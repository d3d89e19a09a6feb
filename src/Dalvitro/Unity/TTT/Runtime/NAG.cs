/*
 * Holds two RZE-marked English literals and a details label; AB uses \n line breaks, and each \n\n
 * leaves a blank line between its paragraphs.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NAG : OJF
    {
        public NAG()
        {
        }
        [RZE]
        public JWF AB => new JWF("Phew! Looks like you've put in some serious Career time!\n\nWiff Waff rewards hard work,\nso here's some lovely BOOST.\nYou earned it!");
        public JWF BB => new JWF(LocalisedStrings.General_Details);
        [RZE]
        public JWF CB => new JWF("Workin' it!");
    }
}
