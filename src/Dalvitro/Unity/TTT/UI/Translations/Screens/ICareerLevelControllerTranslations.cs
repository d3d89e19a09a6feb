/*
 * Supplies the career level prompts, including the near-miss, success and next-unlock messages.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface ICareerLevelControllerTranslations
   {
      LocalText NewWeapon { get; }
      LocalText TapAnyEventToEnter { get; }
      LocalText YouDidIt { get; }
      LocalText YoureSoClose { get; }
      LocalText YourNextEventUnlocks { get; }
   }
}
