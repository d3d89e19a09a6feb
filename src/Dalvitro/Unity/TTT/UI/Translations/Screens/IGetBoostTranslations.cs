/*
 * Provides the single GetBoost label text.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IGetBoostTranslations
   {
      LocalText GetBoost { get; }
   }
}
