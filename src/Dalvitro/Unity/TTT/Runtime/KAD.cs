/*
 * A step named Down the Line. VC chooses one of two value pairs for UJ.YB based on SC, and XC
 * places the player at UB.x and a fixed height of 2.498.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KAD : XQB
    {
        public KAD(float prevTweenTime, bool wait = true, float? offset = null) : base("Down the Line", prevTweenTime, YBD.Any, wait, offset, null)
        {
        }

        protected override float VC(TDD player)
        {
            if (!SC)
            {
                return UJ.YB(
                    this.EB, 26f, 23.6f);
            }
            return UJ.YB(
                this.EB, 14f, 30f);
        }

        protected override Vector3 XC(TDD player)
        {
            // With BB 0, z is 0.5 times player.AC; with BB 1, z is -0.5 times AC.
            return new Vector3(player.UB.x, 2.498f, ((float)this.BB - 0.5f) * -player.AC);
        }
    }
}
