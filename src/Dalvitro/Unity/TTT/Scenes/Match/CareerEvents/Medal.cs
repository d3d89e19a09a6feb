/*
 * Medals with None at 0. Gold is 1 and Bronze is 3, the reverse of TrophyColours, so casting
 * between the two enums swaps gold and bronze.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public enum Medal
    {
        None, Gold, Silver, Bronze
    }
}
