/*
 * Keeps a stack of handlers for the Escape key, which Unity also reports for the Android back
 * button. HandleBackEvents is subscribed to ZC.YC.JC only while the stack holds handlers, and it
 * passes the top handler to ZF.BB when Escape goes down. DB pushes a handler, CB pops only a
 * matching top handler, BB drops every matching top entry, and EB or Dispose clears the stack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NSD : UBB, IDisposable
    {
        private readonly Stack<Action> _handlers = new Stack<Action>(5);

        public void Dispose()
        {
            this.EB();
        }

        public void BB(Action handler)
        {
            if (this._handlers.Count == 0)
            {
                return;
            }

            // Delegate equality compares target and method, so a newly created delegate for the
            // same method still matches the stored one.
            if (!this._handlers.Peek().Equals(handler))
            {
                return;
            }

            FL.IB("The NativeBackListener safety net caught the wrong handler still registered. Removing it.");
            this._handlers.Pop();
            if (this._handlers.Count == 0)
            {
                ZC.YC.JC -= this.HandleBackEvents;
            }

            // The recursion keeps popping while the top still equals handler. For example, a stack
            // of A, X, X with X on top pops twice and stops at A.
            this.BB(handler);
        }

        public void CB(Action handler)
        {
            if (this._handlers.Count == 0)
            {
                FL.JB("Popping the NativeBackListener when the stack is empty.");
                return;
            }

            if (!this._handlers.Peek().Equals(handler))
            {
                FL.JB(
                    "Popping the NativeBackListener but the topmost handler is not what we expect. Ignoring pop request.");
                return;
            }

            this._handlers.Pop();
            if (this._handlers.Count == 0)
            {
                ZC.YC.JC -= this.HandleBackEvents;
            }
        }

        public void DB(Action handler)
        {
            if (this._handlers.Count == 0)
            {
                ZC.YC.JC += this.HandleBackEvents;
            }

            this._handlers.Push(handler);
        }

        public void EB()
        {
            this._handlers.Clear();
            ZC.YC.JC -= this.HandleBackEvents;
        }

        private void HandleBackEvents()
        {
            if (ZC.WC.JB == false)
            {
                return;
            }

            if (this._handlers.Count == 0)
            {
                return;
            }

            if (Input.GetKeyDown(KeyCode.Escape) == false)
            {
                return;
            }

            // Peek leaves the handler on the stack, so it stays on top for later Escape presses
            // until it is removed through CB.
            var handler = this._handlers.Peek();
            ZF.BB(handler);
        }
    }
}
