/*
 * Holds the English texts for the targeted ads consent flow behind ITargetedAdsTranslations. All
 * of them are plain literals, with no Text import and no [DoNotTranslate] marks. Title, Body,
 * Reject, Accept and ViewPrivacyPolicy make up the first consent prompt. AreYouSureTitle,
 * AreYouSureBody, Revoke and Keep make up the confirmation asked before consent is withdrawn. Each
 * read builds a new LocalText.
 */
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
    public class TargetedAdsTranslations : ITargetedAdsTranslations
    {
        public LocalText Title
        {
            get { return new LocalText("Improved Ads"); }
        }
        public LocalText Body
        {
            // The \n\n splits the data-sharing explanation from the paragraph about giving and
            // revoking consent.
            get { return new LocalText("Table Tennis Touch uses targeted advertising, sharing certain of your data (including device ID, ad ID, geo-location and information on your interactions) with our partner Unity Ads, so that you can be presented with ads that are relevant for you. You can find out more about this partner and how we use your personal data in our privacy policy.\n\nBy giving us your consent you will have an improved ad experience. You can revoke this consent at any time within the settings of the app. (We will still serve advertising, though it may be less relevant for you.)"); }
        }
        public LocalText Reject
        {
            get { return new LocalText("no thanks"); }
        }
        public LocalText Accept
        {
            get { return new LocalText("I agree"); }
        }
        public LocalText ViewPrivacyPolicy
        {
            get { return new LocalText("View Privacy Policy"); }
        }
        public LocalText AreYouSureTitle
        {
            get { return new LocalText("Are you sure?"); }
        }
        public LocalText AreYouSureBody
        {
            // This body ends by asking whether to revoke permission, and Revoke and Keep below are
            // the labels for its two answers.
            get { return new LocalText("You have allowed us to share certain of your data with our partners in order to receive ads that are relevant for you.\n\nWould you like to revoke this permission?\n\n(We will still serve advertising, though it may be less relevant for you.)"); }
        }
        public LocalText Revoke
        {
            get { return new LocalText("revoke"); }
        }
        public LocalText Keep
        {
            get { return new LocalText("keep"); }
        }
    }
}
