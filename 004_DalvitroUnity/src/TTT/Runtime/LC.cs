using System;
using System.Collections;
using System.Collections.Generic;

using Action = System.Action;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Builds a chain of stages; each stage gets a done callback and the next stage starts only
    /// when it is called.
    /// </summary>
    public sealed class LC : XB
    {
        private List< Action< Action > > stages;
        private YB handle;
        private Action onAbort;

        public LC()
        {
            stages = new List< Action< Action > >();
        }

        public XB DB( Func< IEnumerator > routine )
        {
            stages.Add( done =>
            {
                // The routine is started and the chain moves on at once without waiting for it to
                // finish.
                AK.AB( routine() );
                done();
            } );
            return this;
        }

        public XB DB( Func< Action, IEnumerator > routine )
        {
            // Here the routine receives done and decides itself when the chain may continue.
            stages.Add( done => AK.AB( routine( done ) ) );
            return this;
        }

        public XB EB( Action action, Action< Action > stage ) => EB( done =>
        {
            action();
            done();
        }, stage );

        /// <summary>
        /// done runs before action, so the following stage starts before action executes.
        /// </summary>
        public XB EB( Action< Action > stage, Action action ) => EB( stage, done =>
        {
            done();
            action();
        } );

        /// <summary>
        /// All given stages start together; done fires once every one has called back. An empty
        /// array never calls done, stalling the chain. A stage calling back twice counts twice.
        /// </summary>
        public XB EB( params Action< Action >[] parallel )
        {
            Action< Action > stage = done =>
            {
                var completed = 0;
                Action onCompleted = () =>
                {
                    if ( ( completed += 1 ) == parallel.Length )
                        done();
                };

                foreach ( var item in parallel )
                    item(onCompleted);
            };

            stages.Add( stage );
            return this;
        }

        /// <summary>
        /// Starts the chain from the first stage and returns the handle used to cancel it; callback
        /// runs only if it stops cancelled.
        /// </summary>
        public YB FB( Action callback = null )
        {
            onAbort = callback;
            handle = new YB();
            Run( 0 );
            return handle;
        }

        public XB GB( Action< Action > stage )
        {
            stages.Add( stage );
            return this;
        }

        /// <summary>
        /// The second callback given to the stage cancels the chain, then advances so Run sees the
        /// cancellation and stops.
        /// </summary>
        public XB GB( Action< Action, Action > stage )
        {
            stages.Add( done => stage( done, () =>
            {
                handle.CB();
                done();
            } ) );
            return this;
        }

        public XB GB( Action action )
        {
            stages.Add( done =>
            {
                HG.BB( action );
                done();
            } );
            return this;
        }

        public XB HB( float delay )
        {
            // Delays at or near zero add no stage at all.
            if ( GK.MB( delay, 0f, 5 ) )
                return this;

            stages.Add( done => NJ.AB( delay ).BB( done ) );
            return this;
        }

        public XB IB()
        {
            stages.Add( NJ.DB );
            return this;
        }

        public XB JB( Action action )
        {
            stages.Add( done =>
            {
                action();
                done();
            } );
            return this;
        }

        public XB JB( Action< Action > stage ) => GB( stage );

        public XB JB( Action< Action, Action > stage ) => GB( stage );

        // Internal rescursive stage execution mechanism.
        private void Run( int index )
        {
            // All stages complete or coroutine aborted
            if ( index >= stages.Count || handle.BB )
            {
                // The list is dropped once the chain ends, so FB can run this instance only once.
                stages.Clear();
                stages = null;

                // The abort callback runs only on cancellation, not on normal completion.
                if ( handle.BB )
                    HG.BB( onAbort );
                return;
            }

            // Otherwise run current stage and go for the next
            Action next = () => Run( index += 1 );
            // Stages calling done synchronously recurse, so a long chain of instant stages grows
            // the call stack.
            stages[ index ].Invoke( next );
        }
    }
}
