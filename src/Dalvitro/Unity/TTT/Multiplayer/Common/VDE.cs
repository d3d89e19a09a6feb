/*
 * Unity component that runs a callback when a collision comes from the layer given to WJ; until WJ
 * is called, the callback is a shared no-op.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class VDE : UnityEngine.MonoBehaviour
    {
        private WJ _layer;
        private Action _onHit;
        private static Action _doNothing;

        public VDE()
        {
            if ((object)_doNothing == null)
            {
                _doNothing = DoNothing;
            }
            _onHit = _doNothing;
        }

        public void WJ(WJ layer, Action onHit)
        {
            _layer = layer;
            _onHit = onHit;
        }

        [NF]
        public void OnCollisionEnter(UnityEngine.Collision collision)
        {
            // The type is written out in full because inside this class the simple name WJ finds
            // the method, not the type.
            if (collision.gameObject.layer != Dalvitro.Unity.TTT.Runtime.WJ.EB(_layer)) return;
            _onHit();
        }

        private static void DoNothing() { }
    }
}
