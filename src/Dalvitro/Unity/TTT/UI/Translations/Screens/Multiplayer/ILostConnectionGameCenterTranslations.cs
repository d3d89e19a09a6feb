
/*
 * LocalText title, body, local-play body variant and Continue label for the lost-connection notice
 * on the game service.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/LostConnectionGameCenter)</summary>
    public interface ILostConnectionGameCenterTranslations 
    {
        LocalText Body { get; }
        LocalText BodyLocal { get; }
        LocalText Continue { get; } 
        LocalText Title { get; } 
    }
}
