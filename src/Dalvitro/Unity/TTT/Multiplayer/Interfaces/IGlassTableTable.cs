/*
 * Table display for the glass table event. It freezes and thaws each player, updates each side's
 * uint score, sets the time, and adds time from a start value.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IGlassTableTable
    {
        void AddTime(int start,
                     int time);

        void FreezeP1();
        void FreezeP2();
        void ThawP1();
        void ThawP2();
        void UpdateP1Score(uint score);
        void UpdateP2Score(uint score);
        void UpdateTime(int time);
    }
}
