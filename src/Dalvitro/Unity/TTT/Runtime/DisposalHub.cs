/*
 * Collects callbacks and runs each one once, on the first Dispose; after that, Add and further
 * Dispose calls do nothing.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DisposalHub : UC, IDisposable, IDisposalHub
    {
        private readonly List< Action > actions;

        private bool disposed;

        public DisposalHub()
        {
            actions = new List< Action >();
        }

        public bool IsDisposed { get { return disposed; } private set { disposed = value; } }

        public void Add( Action action )
        {
            if ( IsDisposed )
                return;
            actions.Add( action );
        }

        public void Dispose()
        {
            if ( IsDisposed )
                return;
            // The flag is set first, and the list is copied and then cleared, so a callback that
            // calls Add or Dispose cannot change what runs.
            IsDisposed = true;

            var snapshot = actions.ToArray();
            actions.Clear();

            foreach ( var pending in snapshot )
                Delegates.InvokeIfNotNull( pending );
        }
    }
}
