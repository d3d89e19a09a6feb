/*
 * Supplies how-to-play texts for the same twelve event variants that IEventNameTranslations names,
 * plus the screen heading and a WiffWaffSays line.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IHowToPlayTranslations
   {
      /// <summary>
      /// Each variant's text is split into Description1 and Description2, which gives twenty-four
      /// description members. An implementation must supply both parts for every variant.
      /// </summary>
      LocalText AccuracyZones1Description1 { get; }
      LocalText AccuracyZones1Description2 { get; }

      LocalText AccuracyZones2Description1 { get; }
      LocalText AccuracyZones2Description2 { get; }

      LocalText HalfTable1Description1 { get; }
      LocalText HalfTable1Description2 { get; }

      LocalText HalfTable2Description1 { get; }
      LocalText HalfTable2Description2 { get; }

      LocalText HowToPlay { get; }

      LocalText LittleHouses1Description1 { get; }
      LocalText LittleHouses1Description2 { get; }

      LocalText LittleHouses2Description1 { get; }
      LocalText LittleHouses2Description2 { get; }

      LocalText MostReturns1Description1 { get; }
      LocalText MostReturns1Description2 { get; }

      LocalText MostReturns2Description1 { get; }
      LocalText MostReturns2Description2 { get; }

      LocalText Skittles1Description1 { get; }
      LocalText Skittles1Description2 { get; }

      LocalText Skittles2Description1 { get; }
      LocalText Skittles2Description2 { get; }

      LocalText Squares1Description1 { get; }
      LocalText Squares1Description2 { get; }

      LocalText Squares2Description1 { get; }
      LocalText Squares2Description2 { get; }

      /// <summary>
      /// WiffWaffSays is declared separately in ICareerProgressTranslations as well.
      /// </summary>
      LocalText WiffWaffSays { get; }
   }
}
