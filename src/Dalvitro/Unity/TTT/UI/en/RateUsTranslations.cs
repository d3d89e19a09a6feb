/*
 * Provides English text for the rate-us prompt through IRateUsTranslation, with each getter
 * wrapping a Text key in a new LocalText. EmailBody reads the unprefixed Text.Email_Body key
 * rather than a RateUs_ one.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class RateUsTranslations : IRateUsTranslation
    {
        public LocalText Body
        {
            get { return new LocalText(Text.RateUs_Body); }
        }

        public LocalText Email
        {
            get { return new LocalText(Text.RateUs_Email); }
        }

        public LocalText EmailBody
        {
            get { return new LocalText(Text.Email_Body); }
        }

        /// <summary>
        /// EmailSubject is the only literal here and is marked [DoNotTranslate], so its text comes
        /// from this string rather than from Text.
        /// </summary>
        [DoNotTranslate]
        public LocalText EmailSubject
        {
            get { return new LocalText("Table Tennis Touch"); }
        }

        public LocalText Never
        {
            get { return new LocalText(Text.RateUs_Never); }
        }

        public LocalText RateUs
        {
            get { return new LocalText(Text.RateUs_RateUs); }
        }

        /// <summary>
        /// The long and short title variants read separate keys, so each can be worded
        /// independently.
        /// </summary>
        public LocalText TitleLongMessage
        {
            get { return new LocalText(Text.RateUs_TitleLongMessage); }
        }

        public LocalText TitleShortMessage
        {
            get { return new LocalText(Text.RateUs_TitleShortMessage); }
        }
    }
}
