/*
 * Extends IKnockoutTranslations with four short labels; unlike the horizontal variant it has no
 * Round2 label, so implementers supply ten members in all.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget
{
    //Key (KnockoutTranslationsVertical) 
    //Maps To       (I18N/KnockoutTranslationsVertical)
    public interface IKnockoutVerticalTranslations : IKnockoutTranslations
    {
        LocalText Final { get; }
        LocalText Start { get; }
        LocalText Quarters { get; }
        LocalText Semi { get; }
    }
}
