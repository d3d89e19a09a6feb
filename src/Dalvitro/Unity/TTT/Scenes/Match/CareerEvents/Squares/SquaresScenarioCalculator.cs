using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Scenario calculator specialised to Squares's needs.
    /// </summary>
    public class SquaresScenarioCalculator : IScenarioCalculator
    {
        /// <summary>
        /// Calculates key facts about the ball and how it's behaved to understand 
        /// whether the cpu player can return it.
        /// </summary>
        /// <param name="ball">Position of the ball.</param>
        /// <param name="bouncePos">Where the ball bounced, if known.</param>
        /// <param name="strikePos">Where the ball was struck, if known.</param>
        /// <param name="endMultiplier">Used to flip values when the simulation runs from the human player's side.</param>
        /// <param name="attributes">Skill set of the cpu player.</param>
        /// <param name="serviceType">Kind of shot used by the human player.</param>
        /// <returns>Derived value to assess the cpu player's options.</returns>
        public Scenario Calculate(Vector3 ball, Vector3? bouncePos, Vector3? strikePos, int endMultiplier, ICpuPlayerAttributes attributes, ServiceType? serviceType)
        {
            // With no known bounce, a default at table height on the end given by endMultiplier is
            // used. The strike position falls back to the same point.
            Vector3 bounce = bouncePos ?? new Vector3(0, 2498 / 1000f, 2248 / 1000f * endMultiplier);
            Vector3 strikePosToUse = strikePos ?? new Vector3(0, 2498 / 1000f, 2248 / 1000f * endMultiplier);

            var output = new Scenario(ball, bounce, strikePosToUse, endMultiplier, serviceType)
            {
                High = ball.y > 4104 / 1000f,
                Net = ball.z.Abs() < 2700 / 1000f,
            };

            // NearNetLow depends on Net, so it must be set after the initializer.
            output.NearNetLow = output.Net && ball.y < 3204 / 1000f;

            // Low and High are independent flags. A ball between 2.698 and 4.104 is neither.
            output.Low = ball.y < 2698 / 1000f;

            return output;
        }
    }
}
