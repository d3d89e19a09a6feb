using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Sides = Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns.Sides;

#pragma warning disable 0414

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    /// <summary>
    /// Five lists match difficulties 0 to 4, which is the range ClubDifficultyController produces.
    /// Higher values would reuse the last list.
    /// </summary>
    public class ClubZonePlacementController : ZonePlacementController
    {
        public ClubZonePlacementController()
        {
            // Every significantly different combination of Size and Position is a Scenario.
            // To create a difficulty step, we enumerate some combinations for each difficulty level, and each of those gets a weight.
            // The weight controls the likelihood that the difficulty step will select that scenario.
            // Higher weights mean a higher likelihood.
            // To configure these weights, you can use a trial and error approach, playing the event a lot of times until you find
            //  the weights that give you the desired properties.
            // You can visually verify the properties too, by looking out for repetitions in the placement.

            scenarios = new[]
            {
                // Difficulty 0
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(half_____, Sides.Left)),
                                               CreateWeighted(10, new ZoneScenario(half_____, Sides.Right)),
                                               CreateWeighted(10, new ZoneScenario(half_____, Sides.Centre))),

                // Difficulty 1
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(quarterH_, Side.Left, Pos.Max, Pos.Max)),
                                               CreateWeighted(10, new ZoneScenario(quarterH_, Side.Right, Pos.Max, Pos.Max)),
                                               CreateWeighted(10, new ZoneScenario(quarterV_, Side.Any, Pos.Max, Pos.Max))),

                // Difficulty 2
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(quarterH_, Pos.RMX)),
                                               CreateWeighted(10, new ZoneScenario(quarterV_, Side.Any, Pos.Min, Pos.Max))),

                // Difficulty 3
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(quarterH_, Pos.RMX)),
                                               CreateWeighted(10, new ZoneScenario(eigth____, Side.Any, Pos.Ran, Pos.RMX))),

                // Difficulty 4 and up.
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(eigth____, Side.Any, Pos.Ran, Pos.Ran)))
            };
        }
    }
}
