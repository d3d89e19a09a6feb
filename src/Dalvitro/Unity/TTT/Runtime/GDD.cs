/*
 * Raises RP with an IJD wrapping the other object whenever JI receives a collider whose game
 * object passes TMC.AB. The field starts with an empty delegate that outside code holds no
 * reference to, so the field never becomes null and raising it needs no null check.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GDD : OB
    {
        private Action<FJD> _eventTriggered;

        public GDD()
        {
            _eventTriggered = delegate {};
        }

        public event Action<FJD> RP
        {
            add { _eventTriggered += value; }
            remove { _eventTriggered -= value; }
        }
        
        protected override void JI(Collider other)
        {
            if (!TMC.AB(other.gameObject))
            {
                return;
            }
            IJD eventArgs = new IJD(other.gameObject);
            _eventTriggered(eventArgs);
        }
    }
}
