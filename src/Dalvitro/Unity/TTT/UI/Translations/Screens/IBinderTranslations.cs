/*
 * Provides the three binder labels: Club, National and International.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
   public interface IBinderTranslations
   {
      // ReSharper disable once InconsistentNaming
      LocalText Club { get; }
      LocalText National { get; }
      LocalText International { get; }
   }
}
