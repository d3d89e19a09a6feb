/*
 * Holds a fixed radius; CB builds an SGE at the given point, passed through IG.LB, using that
 * radius.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EEE : HDE
    {
        private float radius;

        public EEE(float radius) => BB = radius;

        public float BB
        {
            get => radius;
            private set => radius = value;
        }

        public XEB CB(float x, float y) => new SGE(IG.LB(new IG(x, y)), BB);
    }
}
