/*
 * Provides the title, body and continue texts for a locked arcade event.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IArcadeLockedEventDetailsTranslations
   {
      LocalText Locked { get; }
      LocalText Body { get; }
      LocalText Continue { get; }
   }
}
