/*
 * Provides the single Arcade label used on arcade event details.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IArcadeEventDetailsTranslations
   {
      LocalText Arcade { get; }
   }
}
