/*
 * Collects cleanup actions and runs them once, in the order added, when disposed. Add(IDisposable)
 * queues that object's Dispose, and anything added after disposal is dropped without running.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity
{
    public class ActionsToken : IDisposeToken, IDisposer
    {
        private readonly List<Action> list;

        public ActionsToken()
        {
            list = new List<Action>();
        }

        public bool IsDisposed { get; private set; }

        public void Add(Action action)
        {
            if (IsDisposed) return;
            list.Add(action);
        }

        public void Add(IDisposable disposable)
        {
            Add(disposable.Dispose);
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;

            // Copying and clearing before invoking means an action that adds to or disposes this
            // token cannot change the loop in progress.
            var temp = list.ToArray();
            list.Clear();

            foreach (var action in temp)
            {
                action.InvokeIfNotNull();
            }
        }
    }
}
