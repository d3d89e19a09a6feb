
/*
 * LocalText labels for the time's-up results screen: medal names from none to gold, record and
 * personal-best captions, rally, hit and fault stats, seconds saved, and Quit and Retry.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (TimesUp) 
    //Maps To       (I18N/TimesUp)
    public interface ITimesUpTranslations
    {
        LocalText BackToBack { get; }
        LocalText BallsHit { get; }
        LocalText BronzeMedal { get; }
        LocalText Game { get; }
        LocalText GoldMedal { get; }
        LocalText LongestRally { get; }
        LocalText NewPersonalBest { get; }
        LocalText NewRecord { get; }
        LocalText NoMedal { get; }
        LocalText PersonalBest { get; }
        LocalText Faults { get; }
        /// <summary>
        /// PersonalBestNoMedal is a separate entry from PersonalBest and NoMedal, so that combined
        /// case needs its own translation.
        /// </summary>
        LocalText PersonalBestNoMedal { get; }
        LocalText PreviousRecord { get; }
        LocalText Quit { get; }
        LocalText Retry { get; }
        LocalText SilverMedal { get; }
        LocalText SecondsSaved { get; }
        LocalText TimesUp { get; }
    }
}
