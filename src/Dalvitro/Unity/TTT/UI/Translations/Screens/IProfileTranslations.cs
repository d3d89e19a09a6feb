
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IProfileTranslatable) 
    //Maps To (I18N/IProfileTranslatable)
    public interface IProfileTranslations {
        /// <summary>
        /// Profile screen label for the skins section.
        /// </summary>
        LocalText Skins { get; }
    }
}
