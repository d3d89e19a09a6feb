
/*
 * LocalText text for the rate-us prompt: long and short title variants, a body, Email, RateUs and
 * Never choices, and a subject and body for an email.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IRateUsTranslatable) 
    //Maps To (I18N/IRateUsTranslatable)
    public interface IRateUsTranslation {
        LocalText TitleLongMessage { get; }
        LocalText TitleShortMessage { get; }
        LocalText Body { get; }
        LocalText Email { get; }
        LocalText RateUs { get; }
        LocalText Never { get; }
        LocalText EmailSubject { get; }
        LocalText EmailBody { get; }
    }
}
