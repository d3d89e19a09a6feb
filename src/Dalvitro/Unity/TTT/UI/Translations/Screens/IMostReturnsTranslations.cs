
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (IMostReturns) 
    //Maps To (I18N/IMostReturns)
    public interface IMostReturnsTranslations
    {
        /// <summary>
        /// Labels for points added or taken away in the most returns event.
        /// </summary>
        LocalText Bonus { get; }
        

        LocalText Penalty { get; }
    }
}
