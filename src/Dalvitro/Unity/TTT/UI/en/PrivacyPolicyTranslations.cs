/*
 * Holds the English wording for the privacy policy prompt behind IPrivacyPolicyTranslations.
 * Unlike most sibling classes it imports no Text namespace: all four properties pass literal
 * strings to LocalText, and none of them is marked [DoNotTranslate].
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class PrivacyPolicyTranslations : IPrivacyPolicyTranslations
    {
        public LocalText Title
        {
            get { return new LocalText("Privacy Policy"); }
        }
        public LocalText Body
        {
            // The \n\n inside the literal separates the two paragraphs of the body.
            get { return new LocalText("Your privacy is important to us and we want to make it easy for you to understand your data settings. You can check them now or at any time within the app.\n\nWe will collect and only use your personal data in accordance with our privacy policy. Please read this to understand the data we collect and why, and your rights regarding this data."); }
        }
        public LocalText Review
        {
            get { return new LocalText("review"); }
        }
        public LocalText Accept
        {
            get { return new LocalText("accept"); }
        }
    }
}
