#region

using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Reports each watched key that is held down, once per HandleUpdate call.
    /// </summary>
    public sealed class f : ForwardingBehaviour
    {
        [PublicAPI]
        public event Action<KeyCode> QL
        {
            add
            {
                keyPressed += value;
            }
            remove
            {
                keyPressed -= value;
            }
        }

        [NotNull]
        [PublicAPI]
        [ItemNotNull]
        public List<KeyCode> RL
        {
            get
            {
                return keys;
            }
            private set
            {
                keys = value;
            }
        }

        private Action<KeyCode> keyPressed;
        [NotNull, ItemNotNull]
        private List<KeyCode> keys;

        public f()
        {
            // A no-op default lets HandleUpdate invoke the delegate without a null check, even when no
            // handler is attached.
            keyPressed = IgnoreKey;
            RL = new List<KeyCode>();
        }

        protected override void HandleUpdate()
        {
            // Input.GetKey is true on every frame a key is held, not just the frame it is pressed;
            // keys are reported in list order, and a key in the list twice is reported twice.
            foreach (KeyCode keyCode in RL.Where(Input.GetKey))
            {
                keyPressed(keyCode);
            }
        }

        private static void IgnoreKey(KeyCode keyCode)
        {

        }
    }
}
