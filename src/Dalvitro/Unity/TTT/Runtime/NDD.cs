/*
 * Turns trigger collisions into ball notifications. JI ignores colliders whose game object fails
 * TMC.AB, wraps the rest in a new IJD, and invokes every handler added through add_SP or WJ.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NDD : OB
    {
        /// <summary>
        /// Starts with a private no-op, so invoking it never hits null, even after every added
        /// handler is removed.
        /// </summary>
        private Action<FJD> ballEntered;

        public NDD()
        {
            ballEntered = new Action<FJD>(IgnoreBall);
        }

        public void add_SP(Action<FJD> handler)
        {
            ballEntered += handler;
        }

        public void remove_SP(Action<FJD> handler)
        {
            ballEntered -= handler;
        }

        public NDD WJ(Action<FJD> handler)
        {
            add_SP(handler);
            return this;
        }

        protected override void JI(UnityEngine.Collider collider)
        {
            FJD ball;
            if (!TMC.AB(collider.gameObject))
            {
                return;
            }
            ball = new IJD(collider.gameObject);
            ballEntered(ball);
        }

        private static void IgnoreBall(FJD ball)
        {
        }
    }
}
