/*
 * Supplies bat descriptions and bat names as two parallel series, Description_000 to
 * Description_008 and Name_000 to Name_008, with nine entries in each.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBatDataTranslations
   {
      // Descriptions
      LocalText Description_000 { get; }
      LocalText Description_001 { get; }
      LocalText Description_002 { get; }
      LocalText Description_003 { get; }
      LocalText Description_004 { get; }
      LocalText Description_005 { get; }
      LocalText Description_006 { get; }
      LocalText Description_007 { get; }
      LocalText Description_008 { get; }

      // Names
      LocalText Name_000 { get; }
      /// <summary>
      /// Each Name suffix has a matching Description suffix, so the two series must grow together
      /// to stay parallel.
      /// </summary>
      LocalText Name_001 { get; }
      LocalText Name_002 { get; }
      LocalText Name_003 { get; }
      LocalText Name_004 { get; }
      LocalText Name_005 { get; }
      LocalText Name_006 { get; }
      LocalText Name_007 { get; }
      LocalText Name_008 { get; }
   }
}
