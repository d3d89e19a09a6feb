/*
 * Holds a pair of x values, with FB taken from leftX and EB from rightX, plus two preset pairs AB
 * and BB; the parameterless constructor leaves both at zero.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PGD : OGD
    {
        public static readonly OGD AB = new PGD(-17.27f, -0.2f);
        public static readonly OGD BB = new PGD(-7.2f, -4.3f);

        public PGD() {}

        public PGD(float leftX, float rightX)
        {
            EB = rightX;
            FB = leftX;
        }

        public float EB { get; private set; }

        public float FB { get; private set; }
    }
}
