/*
 * Looks up an arena name by id. Callers may omit the id, which passes null.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IArenaTranslations
   {
      LocalText GetName(int? arenaId = null);
   }
}
