
/*
 * Three LocalText getters for main-menu text, including a prompt confirming that the player wants
 * to leave; every implementer must supply all three.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (IMainMenuView) 
    //Maps To (I18N/IMainMenuView)
    public interface IMainMenuViewTranslations
    {
        LocalText AreYouAQuitter { get; } 

        LocalText LetsHitSomeBalls { get; } 

         LocalText AreYouSureYouWantToLeaveTTT { get; }
        

    }
}
