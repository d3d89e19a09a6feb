/*
 * Returns the club little-house strategy and ignores the bonus data, the house and both callbacks
 * it receives.
 */
using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse {
    public class LittleHouseClubStrategyProvider : ILittleHouseStrategyProvider {
        public ILittleHouseStrategy Get(
            LittleHouseScenario.BonusData bonus, IInstance house, Action<int> onBonus, Action<int> onPenalty
        ) { return new LittleHouseClubStrategy(); }
    }
}
