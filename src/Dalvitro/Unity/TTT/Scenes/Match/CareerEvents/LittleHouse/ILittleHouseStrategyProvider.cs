/*
 * Builds a little house strategy from a scenario's BonusData and the house instance, with int
 * Actions for bonuses and penalties.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public interface ILittleHouseStrategyProvider
    {
        ILittleHouseStrategy Get(LittleHouseScenario.BonusData bonus,
                                 IInstance house,
                                 Action<int> onBonus,
                                 Action<int> onPenalty);
    }
}
