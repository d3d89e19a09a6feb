using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Collects actions and runs them all once on disposal; actions added after disposal are
    /// ignored.
    /// </summary>
    public sealed class VC : UC, IDisposable, TC
    {
        private readonly List< Action > actions;

        private bool disposed;

        public VC()
        {
            actions = new List< Action >();
        }

        public bool CJ { get { return disposed; } private set { disposed = value; } }

        public void BJ( Action action )
        {
            if ( CJ )
                return;
            actions.Add( action );
        }

        public void Dispose()
        {
            if ( CJ )
                return;
            CJ = true;

            // Runs a copy of the list, so actions adding or disposing during the loop do not
            // disturb it.
            var snapshot = actions.ToArray();
            actions.Clear();

            foreach ( var pending in snapshot )
                HG.BB( pending );
        }
    }
}
