/*
 * Returns the international little-house strategy and passes it the bonus data, the house
 * instance, the bonus callback and the penalty callback unchanged.
 */
using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse {
    public class LittleHouseInternationalStrategyProvider : ILittleHouseStrategyProvider {
        public ILittleHouseStrategy Get(
            LittleHouseScenario.BonusData bonus, IInstance house, Action<int> onBonus, Action<int> onPenalty
        ) { return new LittleHouseInternationalStrategy(bonus, house, onBonus, onPenalty); }
    }
}
