/*
 * Supplies one localized text per trophy, numbered TrophyData_000 through TrophyData_033, which is
 * thirty-four entries in all. The members are keyed by a zero-padded three-digit suffix rather
 * than by a descriptive name, so the mapping from a trophy to its text is made wherever the suffix
 * is chosen, not here.
 */
namespace Dalvitro.Unity.TTT.UI.Translations
{
   public interface ITrophyDataTranslations
   {
      // Trophies
      LocalText TrophyData_000 { get; }
      /// <summary>
      /// The suffixes run without gaps from 000 to 033. A new trophy would continue the sequence at
      /// 034, which keeps the padding at three digits.
      /// </summary>
      LocalText TrophyData_001 { get; }
      LocalText TrophyData_002 { get; }
      LocalText TrophyData_003 { get; }
      LocalText TrophyData_004 { get; }
      LocalText TrophyData_005 { get; }
      LocalText TrophyData_006 { get; }
      LocalText TrophyData_007 { get; }
      LocalText TrophyData_008 { get; }
      LocalText TrophyData_009 { get; }
      LocalText TrophyData_010 { get; }
      LocalText TrophyData_011 { get; }
      LocalText TrophyData_012 { get; }
      LocalText TrophyData_013 { get; }
      LocalText TrophyData_014 { get; }
      LocalText TrophyData_015 { get; }
      LocalText TrophyData_016 { get; }
      LocalText TrophyData_017 { get; }
      LocalText TrophyData_018 { get; }
      LocalText TrophyData_019 { get; }
      LocalText TrophyData_020 { get; }
      LocalText TrophyData_021 { get; }
      LocalText TrophyData_022 { get; }
      LocalText TrophyData_023 { get; }
      LocalText TrophyData_024 { get; }
      LocalText TrophyData_025 { get; }
      LocalText TrophyData_026 { get; }
      LocalText TrophyData_027 { get; }
      LocalText TrophyData_028 { get; }
      LocalText TrophyData_029 { get; }
      LocalText TrophyData_030 { get; }
      LocalText TrophyData_031 { get; }
      LocalText TrophyData_032 { get; }
      LocalText TrophyData_033 { get; }
   }
}
