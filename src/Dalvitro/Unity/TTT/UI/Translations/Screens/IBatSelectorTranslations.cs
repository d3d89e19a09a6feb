/*
 * Holds the stat labels, the locked-item notice and the ticker text for the bat selector.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBatSelectorTranslations
   {
      LocalText Control { get; }
      LocalText ItemLocked { get; }
      LocalText Speed { get; }
      LocalText Spin { get; }
      LocalText Ticker { get; }
   }
}
