/*
 * Zone factory with a fixed radius: CB wraps the point with QG.LB and pairs it with BB in a new
 * CGE.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class PDE : RCE
    {
        private float _radius;

        public PDE(float radius)
        {
            BB = radius;
        }

        public float BB
        {
            get => _radius;
            private set => _radius = value;
        }

        public ZCB CB(float x, float y)
        {
            return new CGE(QG.LB(new QG(x, y)), BB);
        }
    }
}
