/*
 * Gives the English texts for the random boost giveaway screen through
 * IRandomBoostGiveawayTranslations. Body and Title are [DoNotTranslate] literals, while Continue
 * reads the shared Text._continue key.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class RandomBoostGiveawayTranslations : IRandomBoostGiveawayTranslations
    {
        [DoNotTranslate]
        public LocalText Body
        {
            // The \n breaks are part of the literal, so the body's line layout is fixed here in
            // code.
            get { return new LocalText(
                "Phew! Looks like you've put in some serious Career time!\n\nWiff Waff rewards hard work,\nso here's some lovely BOOST.\nYou earned it!");
            }
        }

        public LocalText Continue
        {
            get { return new LocalText(Text._continue); }
        }

        [DoNotTranslate]
        public LocalText Title
        {
            get { return new LocalText("Workin' it!"); }
        }
    }
}
