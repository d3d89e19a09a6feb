using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Sides = Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns.Sides;

#pragma warning disable 0414

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    /// <summary>
    /// Six lists cover difficulties 0 to 5. Difficulties 6 to 11 from
    /// InternationalDifficultyController all reuse the last list, which holds only sixteenth-size
    /// zones.
    /// </summary>
    public class InternationalZonePlacementController : ZonePlacementController
    {
        public InternationalZonePlacementController()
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
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(quarterH_, Pos.RMX)),
                                               CreateWeighted(10, new ZoneScenario(quarterV_, Side.Any, Pos.Min, Pos.Max))),

                // Difficulty 1
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(quarterH_, Pos.Min)),
                                               CreateWeighted(10, new ZoneScenario(eigth____, Side.Any, Pos.Ran, Pos.RMX))),

                // Difficulty 2, 3, 4
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(eigth____, Side.Any, Pos.Ran, Pos.Ran))),
                new WeightedList<ZoneScenario>(CreateWeighted(15, new ZoneScenario(eigth____, Side.Left, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(15, new ZoneScenario(eigth____, Side.Right, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(10, new ZoneScenario(sixteenth, Side.Left, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(10, new ZoneScenario(sixteenth, Side.Right, Pos.Ran, Pos.Ran))),

                new WeightedList<ZoneScenario>(CreateWeighted(15, new ZoneScenario(sixteenth, Side.Left, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(15, new ZoneScenario(sixteenth, Side.Right, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(10, new ZoneScenario(eigth____, Side.Left, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(10, new ZoneScenario(eigth____, Side.Right, Pos.Ran, Pos.Ran))),

                // Difficulty 5 and up.
                new WeightedList<ZoneScenario>(CreateWeighted(10, new ZoneScenario(sixteenth, Side.Left, Pos.Ran, Pos.Ran)),
                                               CreateWeighted(10, new ZoneScenario(sixteenth, Side.Right, Pos.Ran, Pos.Ran)))
            };
        }
    }
}
