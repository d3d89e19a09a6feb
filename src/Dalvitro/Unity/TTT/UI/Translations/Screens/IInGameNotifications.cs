/*
 * Supplies the short messages shown during play, grouped by what happened, such as a bad serve, a
 * lost long rally or a great smash, with several numbered wordings in most groups. The members are
 * not split into sub-interfaces, so the group is read from the name prefix and the wording from
 * its two-digit suffix.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IInGameNotifications
   {
      /// <summary>
      /// Group sizes differ. Good has 14 wordings, Fantastic 7, LostLongRally 5 and BadServe 4.
      /// Great, LostOnEdge, LostOnNet, SmashGreat and Stamina have 3 each. Ace, Long, LostPoint and
      /// Placement have only one, and the rest have two.
      /// </summary>
      LocalText Ace01 { get; }
      LocalText BadServe01 { get; }
      LocalText BadServe02 { get; }
      LocalText BadServe03 { get; }
      LocalText BadServe04 { get; }
      LocalText CpuAttackedBasicServe01 { get; }
      LocalText CpuAttackedBasicServe02 { get; }
      LocalText Fantastic01 { get; }
      LocalText Fantastic02 { get; }
      LocalText Fantastic03 { get; }
      LocalText Fantastic04 { get; }
      LocalText Fantastic05 { get; }
      LocalText Fantastic06 { get; }
      LocalText Fantastic07 { get; }
      LocalText Good01 { get; }
      LocalText Good02 { get; }
      LocalText Good03 { get; }
      LocalText Good04 { get; }
      LocalText Good05 { get; }
      LocalText Good06 { get; }
      LocalText Good07 { get; }
      LocalText Good08 { get; }
      LocalText Good09 { get; }
      LocalText Good10 { get; }
      LocalText Good11 { get; }
      LocalText Good12 { get; }
      LocalText Good13 { get; }
      LocalText Good14 { get; }
      LocalText Great01 { get; }
      LocalText Great02 { get; }
      LocalText Great03 { get; }
      LocalText Long01 { get; }
      LocalText LostLongRally01 { get; }
      LocalText LostLongRally02 { get; }
      LocalText LostLongRally03 { get; }
      LocalText LostLongRally04 { get; }
      LocalText LostLongRally05 { get; }
      LocalText LostOnEdge01 { get; }
      LocalText LostOnEdge02 { get; }
      LocalText LostOnEdge03 { get; }
      LocalText LostOnNet01 { get; }
      LocalText LostOnNet02 { get; }
      LocalText LostOnNet03 { get; }
      LocalText LostPoint01 { get; }
      LocalText MissedServe01 { get; }
      LocalText MissedServe02 { get; }
      LocalText Placement01 { get; }
      LocalText SideSpin01 { get; }
      LocalText SideSpin02 { get; }
      LocalText SmashGood01 { get; }
      LocalText SmashGood02 { get; }
      LocalText SmashGreat01 { get; }
      LocalText SmashGreat02 { get; }
      LocalText SmashGreat03 { get; }
      LocalText Stamina01 { get; }
      LocalText Stamina02 { get; }
      LocalText Stamina03 { get; }
      LocalText Volley01 { get; }
      LocalText Volley02 { get; }
   }
}
