using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    public class SquaresGetCloseEnoughToHitTheBall : GetCloseEnoughToHitTheBall
    {
        /// <summary>
        /// Ensure bat can't invalidly enter the table's surface.
        /// If the bat is over the table's surface, <paramref name="y"/> is kept at or above 2.898f;
        /// otherwise <paramref name="y"/> is returned unchanged.
        /// </summary>
        /// <param name="x">The value of the bat's x position.</param>
        /// <param name="y">The value of the bat's y position.</param>
        /// <param name="z">The value of the bat's z position.</param>
        /// <returns>
        ///  The y position to use; x between -2.5f and -0.100000024f and z between 2.45f and 4.896f lie over the surface.
        /// </returns>
        protected override float PreventBatEnteringTheTable(float x, float y, float z)
        {
            // Both ranges are inclusive or exclusive according to Between; the bat is clamped only
            // when both x and z fall inside them.
            bool xStraddles = x.Between(-2.5f, -.100000024f),
                 zStraddles = z.Between(2.45f, 4.896f);

            // The floor keeps the bat at or above 2.898 over the surface. Outside that area, y may
            // go lower.
            return xStraddles && zStraddles ? y.Floor(2.898f) : y;
        }
    }
}
