/*
 * Forwards each message given to Changed to the callback last stored through Callback.
 */
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CMD : MonoBehaviour
    {
        private Action<string> _func;

        /// <summary>
        /// Replaces any earlier callback; one is kept.
        /// </summary>
        public void Callback(Action<string> func)
        {
            _func = func;
        }

        [UnityMessage]
        public void Changed(string message)
        {
            _func.TryCall(message);
        }
    }
}
