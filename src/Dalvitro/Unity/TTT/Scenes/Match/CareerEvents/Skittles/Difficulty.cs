/*
 * Skittles difficulty from VeryEasy at 0 up to SuperHard at 4.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public enum Difficulty
    {
        VeryEasy=0,
        Easy=1,
        Medium=2,
        Hard=3,
        SuperHard=4
    }
}
