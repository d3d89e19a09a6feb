
/*
 * Extends IKnockoutTranslations, so implementers supply its six round titles plus these five short
 * labels, including Round2.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget 
{

    public interface IKnockoutHorizontalTranslations : IKnockoutTranslations
    {
         LocalText Final { get; }
         LocalText Start { get; }
         LocalText Quarters { get; }
         LocalText Round2 { get; }
         LocalText Semi { get; }
    }
}
