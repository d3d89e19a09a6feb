/*
 * A MonoBehaviour that passes each message given to Changed on to the one callback stored by
 * Callback; a later Callback call replaces the earlier one.
 */
using System;
using UnityEngine;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ChangedMessageReceiver : MonoBehaviour
    {

        Action<string> callback;

        public void Callback(Action<string> callback)
        {
            this.callback = callback;
        }

        [UsedImplicitly]
        public void Changed(string message)
        {
            Delegates.InvokeIfNotNull(callback, message);
        }
    }
}
