/*
 * Supplies titles for six event kinds at two levels each, which makes twelve properties. It also
 * offers GetTitle, which looks a title up by event index and returns a plain string rather than a
 * LocalText.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IEventNameTranslations
   {
      #region Event Names

      LocalText AccuracyZones1Title { get; }
      LocalText AccuracyZones2Title { get; }
      LocalText HalfTable1Title { get; }
      LocalText HalfTable2Title { get; }
      LocalText LittleHouses1Title { get; }
      LocalText LittleHouses2Title { get; }
      LocalText MostReturns1Title { get; }
      LocalText MostReturns2Title { get; }
      LocalText Skittles1Title { get; }
      LocalText Skittles2Title { get; }
      LocalText Squares1Title { get; }
      LocalText Squares2Title { get; }

      #endregion Event Names


      string GetTitle(int eventIndex);
   }
}
