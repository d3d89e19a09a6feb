/*
 * Implements every ILittleHouseStrategy member with an empty body, so entering the house, hitting
 * a figure, the countdown and pause or resume add no strategy behaviour for club events.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseClubStrategy : ILittleHouseStrategy
    {
        public void Dispose()
        {
        }

        public void HouseEntered()
        {
        }

        public void LittleDudeHit(LittleDude dude)
        {
        }

        public void Pause()
        {
        }

        public void PreCountDown()
        {
        }

        public void Begin()
        {
        }

        public void Resume()
        {
        }
    }
}
