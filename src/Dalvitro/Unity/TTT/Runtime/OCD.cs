/*
 * WIB variant whose SJ ignores the position and always applies QGD.AB to the given ball.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OCD : WIB
    {
        public OCD()
        {
        }

        protected override void SJ(LID ball, Vector3 position)
        {
            VO(ball, QGD.AB);
        }
    }
}
