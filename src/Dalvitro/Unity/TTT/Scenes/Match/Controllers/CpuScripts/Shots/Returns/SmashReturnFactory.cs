/*
 * Each Create builds a new SmashReturn from the stored power and side. A fresh instance matters
 * because a shot keeps its last target and velocity.
 */
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns
{
    [PublicAPI]
    public class SmashReturnFactory : ICpuReturnShotFactory
    {
        private readonly float power;
        private readonly Sides side;

        public SmashReturnFactory(float power, Sides side = Sides.Any)
        {
            this.power = power;
            this.side = side;
        }

        public ICpuReturnShot Create()
        {
            return new SmashReturn(power, side);
        }
    }
}
