using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class AI
    {
        public static int[] CB(int vertsWide, int vertsHigh)
        {
            return TriangleBuilder.WindClockwise(vertsWide, vertsHigh);
        }

        public static int[] DB(int vertsWide, int vertsHigh)
        {
            return TriangleBuilder.WindCounterClockwise(vertsWide, vertsHigh);
        }
    }
}
