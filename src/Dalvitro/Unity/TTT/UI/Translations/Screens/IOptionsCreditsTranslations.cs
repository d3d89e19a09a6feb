
/*
 * Read-only LocalText values for the credits page of the options: a title, a strap line,
 * targeted-ads and privacy-policy entries, a version label and one further entry named Lanrimex.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IOptionsCreditsTranslatable) 
    //Maps To (I18N/IOptionsCreditsTranslatable)
    public interface IOptionsCreditsTranslations {
        LocalText Title { get; }
        LocalText Strap { get; }
        LocalText TargetedAds { get; }
        LocalText PrivacyPolicy { get; }
        LocalText Version { get; }
        LocalText Lanrimex { get; }
    }
}
