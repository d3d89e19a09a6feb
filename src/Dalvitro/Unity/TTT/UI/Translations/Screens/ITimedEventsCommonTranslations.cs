
/*
 * LocalText stat labels shared by timed events: faults, houses hit, personal best, returns, score,
 * skittles and zones hit; all seven must be implemented.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (TimedEventsCommon) 
    //Maps To (I18N/TimedEventsCommon)
    public interface ITimedEventsCommonTranslations {
        LocalText Faults { get; }
        LocalText HousesHit { get; }
        LocalText PersonalBest { get; }
        LocalText Returns { get; }
        LocalText Score { get; }
        LocalText Skittles { get; }
        LocalText ZonesHit { get; }
    }

}
