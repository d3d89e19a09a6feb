/*
 * Both methods pass the grid's vertex counts straight to TriangleBuilder in
 * Dalvitro.Unity.Ui.Orthographic and return its index array as is.
 */
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class Triangles
    {
        public static int[] WindClockwise(int vertsWide, int vertsHigh)
        {
            return TriangleBuilder.WindClockwise(vertsWide, vertsHigh);
        }

        public static int[] WindCounterClockwise(int vertsWide, int vertsHigh)
        {
            return TriangleBuilder.WindCounterClockwise(vertsWide, vertsHigh);
        }
    }
}
