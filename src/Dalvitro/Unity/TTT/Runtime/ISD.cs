/*
 * A MonoBehaviour that keeps the callback given to QJ and passes it, with each message that
 * reaches Changed, to ZF.BB.
 */
using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ISD : MonoBehaviour
    {
        private Action<string> _onKeyboardChanged;

        public void QJ(Action<string> onKeyboardChanged)
        {
            this._onKeyboardChanged = onKeyboardChanged;
        }

        [FF]
        public void Changed(string message)
        {
            ZF.BB(_onKeyboardChanged, message);
        }
    }
}
