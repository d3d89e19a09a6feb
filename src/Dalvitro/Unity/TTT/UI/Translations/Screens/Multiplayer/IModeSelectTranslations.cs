
/*
 * LocalText labels for choosing local or online multiplayer, plus a footer line.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/ModeSelect)</summary>
    public interface IModeSelectTranslations 
    {
        LocalText Local { get; }
        LocalText Online { get; }
        LocalText Footer { get; }
    }
}
