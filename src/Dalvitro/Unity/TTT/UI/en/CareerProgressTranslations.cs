/*
 * Maps each career progress screen string to an English Text entry and wraps it in a new LocalText
 * on every property read. Beyond fixed labels for bonuses, faults and reputation totals, per-event
 * text is keyed by a two-digit event number from 00 to 26. Every number has a name, and each also
 * gets exactly one of three things: a challenge line, a description, or an event type paired with
 * a game style. Many properties read the same Text entry, so changing that entry changes every
 * property that uses it.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens;

namespace Dalvitro.Unity.TTT.UI.en
{
	public class CareerProgressTranslations : ICareerProgressTranslations
	{
		/// <summary>
		/// Each bonus, fault and reputation label reads its own CareerProgress_ entry, so any one
		/// can be changed without touching the others.
		/// </summary>
		public LocalText AchievementBonus
		{
			get { return new LocalText(Text.CareerProgress_AchievementBonus); }
		}

		public LocalText BackToBackBonus
		{
			get { return new LocalText(Text.CareerProgress_BackToBackBonus); }
		}

		public LocalText BallsHitBonus
		{
			get { return new LocalText(Text.CareerProgress_BallsHitBonus); }
		}

		public LocalText CareerProgress
		{
			get { return new LocalText(Text.CareerProgress_CareerProgress); }
		}

		/// <summary>
		/// Challenge lines exist only for events 03, 05, 12, 14, 21 and 23, in pairs that share one
		/// entry: 03 and 05 read First_to_5_Best_of_3, 12 and 14 read First_to_11_Best_of_3, and 21
		/// and 23 read First_to_11_Best_of_5.
		/// </summary>
		public LocalText ChallengeForEvent_03
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		/// <summary>
		/// This shares its entry with event 03 and with the game style of events 08, 10, 15 and 17,
		/// so editing First_to_5_Best_of_3 changes all of them.
		/// </summary>
		public LocalText ChallengeForEvent_05
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		public LocalText ChallengeForEvent_12
		{
			// This uses the same entry as event 14's challenge and event 26's game style.
			get { return new LocalText(Text.First_to_11_Best_of_3); }
		}

		public LocalText ChallengeForEvent_14
		{
			get { return new LocalText(Text.First_to_11_Best_of_3); }
		}

		public LocalText ChallengeForEvent_21
		{
			get { return new LocalText(Text.First_to_11_Best_of_5); }
		}

		public LocalText ChallengeForEvent_23
		{
			get { return new LocalText(Text.First_to_11_Best_of_5); }
		}

		public LocalText EventFinish
		{
			get { return new LocalText(Text.CareerProgress_EventFinish); }
		}

		public LocalText Faults
		{
			get { return new LocalText(Text.CareerProgress_Faults); }
		}

		public LocalText LongestRallyBonus
		{
			get { return new LocalText(Text.CareerProgress_LongestRallyBonus); }
		}

		public LocalText NoFaultBonus
		{
			get { return new LocalText(Text.CareerProgress_NoFaultBonus); }
		}

		public LocalText Perfect
		{
			get { return new LocalText(Text.CareerProgress_Perfect); }
		}

		public LocalText ReputationEarned
		{
			get { return new LocalText(Text.CareerProgress_ReputationEarned); }
		}
		public LocalText ReturnsBonus
		{
			get { return new LocalText(Text.CareerProgress_ReturnsBonus); }
		}
		public LocalText TotalReputation
		{
			get { return new LocalText(Text.CareerProgress_TotalReputation); }
		}

		/// <summary>
		/// Unlike the surrounding labels, this reads Wiff_Waff_says_CN, an entry without the
		/// CareerProgress_ prefix.
		/// </summary>
		public LocalText WiffWaffSays
		{
			get { return new LocalText(Text.Wiff_Waff_says_CN); }
		}

		/// <summary>
		/// Descriptions exist only for events 00, 02, 04, 07, 09, 11, 13, 16, 18, 20, 22 and 25,
		/// each reading the EventDescription_ entry with the same number. None of these events has
		/// a challenge, type or style.
		/// </summary>
		public LocalText DescriptionForEvent_00
		{
			get { return new LocalText(Text.EventDescription_00); }
		}

		public LocalText DescriptionForEvent_02
		{
			get { return new LocalText(Text.EventDescription_02); }
		}

		public LocalText DescriptionForEvent_04
		{
			get { return new LocalText(Text.EventDescription_04); }
		}

		public LocalText DescriptionForEvent_07
		{
			get { return new LocalText(Text.EventDescription_07); }
		}

		public LocalText DescriptionForEvent_09
		{
			get { return new LocalText(Text.EventDescription_09); }
		}

		public LocalText DescriptionForEvent_11
		{
			get { return new LocalText(Text.EventDescription_11); }
		}

		public LocalText DescriptionForEvent_13
		{
			get { return new LocalText(Text.EventDescription_13); }
		}

		public LocalText DescriptionForEvent_16
		{
			get { return new LocalText(Text.EventDescription_16); }
		}

		public LocalText DescriptionForEvent_18
		{
			get { return new LocalText(Text.EventDescription_18); }
		}

		public LocalText DescriptionForEvent_20
		{
			get { return new LocalText(Text.EventDescription_20); }
		}

		public LocalText DescriptionForEvent_22
		{
			get { return new LocalText(Text.EventDescription_22); }
		}

		public LocalText DescriptionForEvent_25
		{
			get { return new LocalText(Text.EventDescription_25); }
		}

		/// <summary>
		/// Event types exist for the nine events 01, 06, 08, 10, 15, 17, 19, 24 and 26. They cycle
		/// Knockout, League, Group_Based_Knockout across each run of three; for example, 10 is
		/// Knockout, 15 is League and 17 is Group_Based_Knockout.
		/// </summary>
		public LocalText EventTypeForEvent_01
		{
			get { return new LocalText(Text.Knockout); }
		}

		public LocalText EventTypeForEvent_06
		{
			get { return new LocalText(Text.League); }
		}

		public LocalText EventTypeForEvent_08
		{
			get { return new LocalText(Text.Group_Based_Knockout); }
		}

		public LocalText EventTypeForEvent_10
		{
			get { return new LocalText(Text.Knockout); }
		}

		public LocalText EventTypeForEvent_15
		{
			get { return new LocalText(Text.League); }
		}

		public LocalText EventTypeForEvent_17
		{
			get { return new LocalText(Text.Group_Based_Knockout); }
		}

		public LocalText EventTypeForEvent_19
		{
			get { return new LocalText(Text.Knockout); }
		}

		public LocalText EventTypeForEvent_24
		{
			get { return new LocalText(Text.League); }
		}

		public LocalText EventTypeForEvent_26
		{
			get { return new LocalText(Text.Group_Based_Knockout); }
		}

		/// <summary>
		/// Game styles cover the same nine event numbers as the types. They step up from
		/// First_to_5_Single_Set for 01 and 06, through First_to_5_Best_of_3 for 08 to 17, to
		/// First_to_11_Single_Set for 19 and 24, and First_to_11_Best_of_3 for 26.
		/// </summary>
		public LocalText GameStyleForEvent_01
		{
			get { return new LocalText(Text.First_to_5_Single_Set); }
		}

		public LocalText GameStyleForEvent_06
		{
			get { return new LocalText(Text.First_to_5_Single_Set); }
		}

		public LocalText GameStyleForEvent_08
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		public LocalText GameStyleForEvent_10
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		public LocalText GameStyleForEvent_15
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		public LocalText GameStyleForEvent_17
		{
			get { return new LocalText(Text.First_to_5_Best_of_3); }
		}

		public LocalText GameStyleForEvent_19
		{
			get { return new LocalText(Text.First_to_11_Single_Set); }
		}

		public LocalText GameStyleForEvent_24
		{
			get { return new LocalText(Text.First_to_11_Single_Set); }
		}

		public LocalText GameStyleForEvent_26
		{
			get { return new LocalText(Text.First_to_11_Best_of_3); }
		}

		/// <summary>
		/// Names are the only per-event text present for every number from 00 to 26, each reading
		/// the EventName_ entry with the matching number.
		/// </summary>
		public LocalText NameForEvent_00
		{
			get { return new LocalText(Text.EventName_00); }
		}

		public LocalText NameForEvent_01
		{
			get { return new LocalText(Text.EventName_01); }
		}

		public LocalText NameForEvent_02
		{
			get { return new LocalText(Text.EventName_02); }
		}

		public LocalText NameForEvent_03
		{
			get { return new LocalText(Text.EventName_03); }
		}

		public LocalText NameForEvent_04
		{
			get { return new LocalText(Text.EventName_04); }
		}

		public LocalText NameForEvent_05
		{
			get { return new LocalText(Text.EventName_05); }
		}

		public LocalText NameForEvent_06
		{
			get { return new LocalText(Text.EventName_06); }
		}

		public LocalText NameForEvent_07
		{
			get { return new LocalText(Text.EventName_07); }
		}

		public LocalText NameForEvent_08
		{
			get { return new LocalText(Text.EventName_08); }
		}

		public LocalText NameForEvent_09
		{
			get { return new LocalText(Text.EventName_09); }
		}

		public LocalText NameForEvent_10
		{
			get { return new LocalText(Text.EventName_10); }
		}

		public LocalText NameForEvent_11
		{
			get { return new LocalText(Text.EventName_11); }
		}

		public LocalText NameForEvent_12
		{
			get { return new LocalText(Text.EventName_12); }
		}

		public LocalText NameForEvent_13
		{
			get { return new LocalText(Text.EventName_13); }
		}

		public LocalText NameForEvent_14
		{
			get { return new LocalText(Text.EventName_14); }
		}

		public LocalText NameForEvent_15
		{
			get { return new LocalText(Text.EventName_15); }
		}

		public LocalText NameForEvent_16
		{
			get { return new LocalText(Text.EventName_16); }
		}

		public LocalText NameForEvent_17
		{
			get { return new LocalText(Text.EventName_17); }
		}

		public LocalText NameForEvent_18
		{
			get { return new LocalText(Text.EventName_18); }
		}

		public LocalText NameForEvent_19
		{
			get { return new LocalText(Text.EventName_19); }
		}

		public LocalText NameForEvent_20
		{
			get { return new LocalText(Text.EventName_20); }
		}

		public LocalText NameForEvent_21
		{
			get { return new LocalText(Text.EventName_21); }
		}

		public LocalText NameForEvent_22
		{
			get { return new LocalText(Text.EventName_22); }
		}
		public LocalText NameForEvent_23
		{
			get { return new LocalText(Text.EventName_23); }
		}
		public LocalText NameForEvent_24
		{
			get { return new LocalText(Text.EventName_24); }
		}
		public LocalText NameForEvent_25
		{
			get { return new LocalText(Text.EventName_25); }
		}
		public LocalText NameForEvent_26
		{
			get { return new LocalText(Text.EventName_26); }
		}

		/// <summary>
		/// This is another entry without the CareerProgress_ prefix.
		/// </summary>
		public LocalText NewEventUnlocked
		{
			get { return new LocalText(Text.New_Event_Unlocked); }
		}
	}
}
