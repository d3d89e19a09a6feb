/*
 * LocalText title, body and Continue label for the random boost giveaway screen; each implementer
 * must supply all three.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (RandomBoostGiveAWay) 

    //Maps To       (I18N/RandomBoostGiveAWay)
    public interface IRandomBoostGiveawayTranslations
    {
        LocalText Title { get; }
        LocalText Body { get; }
        LocalText Continue { get; }
    }
}
