/*
 * LocalText text for the targeted-ads consent dialog and its follow-up confirmation step.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (ITargetedAds) 
    //Maps To (I18N/ITargetedAds)
    public interface ITargetedAdsTranslations
    {
        LocalText Title { get; }
        LocalText Body { get; }
        LocalText Reject { get; }
        LocalText Accept { get; }
        LocalText ViewPrivacyPolicy { get; }

        /// <summary>
        /// This second group serves the are-you-sure step: its own title and body, with Revoke and
        /// Keep choices.
        /// </summary>
        LocalText AreYouSureTitle { get; }
        LocalText AreYouSureBody { get; }
        LocalText Revoke { get; }
        LocalText Keep { get; }
    }
}
