
/*
 * LocalText title, body, local body variant and Continue for the lost-connection notice; it has
 * the same four members as the game-service version.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/LostConnection)</summary>
    public interface ILostConnectionTranslations 
    {
        LocalText Body { get; }
        LocalText BodyLocal { get; }
        LocalText Continue { get; }
        LocalText Title { get; }
    }
}
