namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   /// <summary>
   /// Supplies the career progress texts: scoreboard labels for the reputation breakdown, and
   /// per-event texts for twenty-seven events numbered 00 to 26. Every index has a NameForEvent
   /// entry plus exactly one further kind of text, which is a challenge, a description, or an event
   /// type paired with a game style. These account for 6, 12 and 9 indices, which add up to 27 with
   /// no overlap.
   /// </summary>
   public interface ICareerProgressTranslations
   {
      #region Scoreboard

      /// <summary>
      /// There are twelve scoreboard labels: the bonus lines, the faults and finish lines, and the
      /// reputation earned and total lines.
      /// </summary>
      LocalText AchievementBonus { get; }
      LocalText BackToBackBonus { get; }
      LocalText BallsHitBonus { get; }
      LocalText EventFinish { get; }
      LocalText Faults { get; }
      LocalText LongestRallyBonus { get; }
      LocalText NoFaultBonus { get; }
      LocalText Perfect { get; }
      LocalText ReputationEarned { get; }
      LocalText ReturnsBonus { get; }
      LocalText TotalReputation { get; }
      LocalText WiffWaffSays { get; }

      #endregion Scoreboard

      LocalText CareerProgress { get; }
      /// <summary>
      /// Challenge texts exist only for 03, 05, 12, 14, 21 and 23, and no other kind of per-event
      /// text uses those indices.
      /// </summary>
      LocalText ChallengeForEvent_03 { get; }
      LocalText ChallengeForEvent_05 { get; }
      LocalText ChallengeForEvent_12 { get; }
      LocalText ChallengeForEvent_14 { get; }
      LocalText ChallengeForEvent_21 { get; }
      LocalText ChallengeForEvent_23 { get; }
      /// <summary>
      /// The description indices are 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25, and none of
      /// them is shared with the challenge or event-type sets.
      /// </summary>
      LocalText DescriptionForEvent_00 { get; }
      LocalText DescriptionForEvent_02 { get; }
      LocalText DescriptionForEvent_04 { get; }
      LocalText DescriptionForEvent_07 { get; }
      LocalText DescriptionForEvent_09 { get; }
      LocalText DescriptionForEvent_11 { get; }
      LocalText DescriptionForEvent_13 { get; }
      LocalText DescriptionForEvent_16 { get; }
      LocalText DescriptionForEvent_18 { get; }
      LocalText DescriptionForEvent_20 { get; }
      LocalText DescriptionForEvent_22 { get; }
      LocalText DescriptionForEvent_25 { get; }
      /// <summary>
      /// EventType and GameStyle always come as a pair on the same nine indices: 01, 06, 08, 10,
      /// 15, 17, 19, 24 and 26.
      /// </summary>
      LocalText EventTypeForEvent_01 { get; }
      LocalText EventTypeForEvent_06 { get; }
      LocalText EventTypeForEvent_08 { get; }
      LocalText EventTypeForEvent_10 { get; }
      LocalText EventTypeForEvent_15 { get; }
      LocalText EventTypeForEvent_17 { get; }
      LocalText EventTypeForEvent_19 { get; }
      LocalText EventTypeForEvent_24 { get; }
      LocalText EventTypeForEvent_26 { get; }
      LocalText GameStyleForEvent_01 { get; }
      LocalText GameStyleForEvent_06 { get; }
      LocalText GameStyleForEvent_08 { get; }
      LocalText GameStyleForEvent_10 { get; }
      LocalText GameStyleForEvent_15 { get; }
      LocalText GameStyleForEvent_17 { get; }
      LocalText GameStyleForEvent_19 { get; }
      LocalText GameStyleForEvent_24 { get; }
      LocalText GameStyleForEvent_26 { get; }
      /// <summary>
      /// Names run without gaps from 00 to 26, so every index used by the other series has a name
      /// here.
      /// </summary>
      LocalText NameForEvent_00 { get; }
      LocalText NameForEvent_01 { get; }
      LocalText NameForEvent_02 { get; }
      LocalText NameForEvent_03 { get; }
      LocalText NameForEvent_04 { get; }
      LocalText NameForEvent_05 { get; }
      LocalText NameForEvent_06 { get; }
      LocalText NameForEvent_07 { get; }
      LocalText NameForEvent_08 { get; }
      LocalText NameForEvent_09 { get; }
      LocalText NameForEvent_10 { get; }
      LocalText NameForEvent_11 { get; }
      LocalText NameForEvent_12 { get; }
      LocalText NameForEvent_13 { get; }
      LocalText NameForEvent_14 { get; }
      LocalText NameForEvent_15 { get; }
      LocalText NameForEvent_16 { get; }
      LocalText NameForEvent_17 { get; }
      LocalText NameForEvent_18 { get; }
      LocalText NameForEvent_19 { get; }
      LocalText NameForEvent_20 { get; }
      LocalText NameForEvent_21 { get; }
      LocalText NameForEvent_22 { get; }
      LocalText NameForEvent_23 { get; }
      LocalText NameForEvent_24 { get; }
      LocalText NameForEvent_25 { get; }
      LocalText NameForEvent_26 { get; }
      LocalText NewEventUnlocked { get; }
   }
}
