/*
 * Steps through little house scenarios: current, next, previous and reset.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public interface ILittleHouseScenarios
    {
        LittleHouseScenario Current { get; }

        LittleHouseScenario GetNext();

        LittleHouseScenario GetPrevious();

        void Reset();
    }
}
