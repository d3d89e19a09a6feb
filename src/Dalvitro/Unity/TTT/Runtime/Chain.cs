/*
 * Builds a sequence of stages, each an action that receives a continuation to call when it
 * finishes, and runs them in order when Run is called. The builder methods only append to the
 * stage list and return the same chain for fluent use. Run creates a fresh ChainToken, and each
 * stage's continuation calls the private Run with the next index. Cancelling that token, for
 * example through the abort continuation of the two-callback Then, stops the sequence and invokes
 * the callback passed to Run.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Action = System.Action;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Chain : IChain
    {
        /// <summary>
        /// Each entry receives the continuation that starts the next stage; a stage that never
        /// calls it halts the chain there.
        /// </summary>
        private List< Action< Action > > stages;
        private ChainToken handle;
        private Action onAbort;

        public Chain()
        {
            stages = new List< Action< Action > >();
        }

        public IChain Call( Func< IEnumerator > routine )
        {
            // The routine is started and done is called at once, so the next stage does not wait
            // for the coroutine to finish.
            stages.Add( done =>
            {
                Coroutines.Run( routine() );
                done();
            } );
            return this;
        }

        public IChain Call( Func< Action, IEnumerator > routine )
        {
            // The routine is handed done, so the chain resumes only when the coroutine invokes it.
            stages.Add( done => Coroutines.Run( routine( done ) ) );
            return this;
        }

        /// <summary>
        /// Action runs and completes at once as one branch beside stage, so the next stage still
        /// waits for stage to finish.
        /// </summary>
        public IChain Join( Action action, Action< Action > stage ) => Join( done =>
        {
            action();
            done();
        }, stage );

        /// <summary>
        /// action runs before done, so the following stage starts only after action executes.
        /// </summary>
        public IChain Join( Action< Action > stage, Action action ) => Join( stage, done =>
        {
            action();
            done();
        } );

        public IChain Join( params Action< Action >[] parallel )
        {
            Action< Action > stage = done =>
            {
                // The counter is local to each run of this stage and shared by all branches; with
                // three branches, the third call of onCompleted reaches 3 and calls done.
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

        public ChainToken Run( Action callback = null )
        {
            // The stored callback fires only when the chain ends because the token was cancelled,
            // not on normal completion.
            onAbort = callback;
            handle = new ChainToken();
            Run( 0 );
            return handle;
        }

        public IChain Then( Action< Action > stage )
        {
            stages.Add( stage );
            return this;
        }

        public IChain Then( Action< Action, Action > stage )
        {
            // The second argument is an abort continuation: it cancels the token and then
            // advances, so Run sees the cancellation and stops instead of starting the next stage.
            stages.Add( done => stage( done, () =>
            {
                handle.Cancel();
                done();
            } ) );
            return this;
        }

        public IChain Then( Action action )
        {
            stages.Add( done =>
            {
                // Here action goes through Delegates.InvokeIfNotNull, whereas With(Action) calls
                // it directly.
                Delegates.InvokeIfNotNull( action );
                done();
            } );
            return this;
        }

        public IChain Wait( float delay )
        {
            // Delays within the Numeric.RoughlyEquals tolerance around zero add no stage at all.
            if ( Numeric.RoughlyEquals( delay, 0f, 5 ) )
                return this;

            stages.Add( done => Delay.For( delay ).Then( done ) );
            return this;
        }

        public IChain WaitForNextUpdate()
        {
            // Delay.ForNextUpdate itself serves as the stage and receives done as its
            // continuation.
            stages.Add( Delay.ForNextUpdate );
            return this;
        }

        public IChain With( Action action )
        {
            stages.Add( done =>
            {
                action();
                done();
            } );
            return this;
        }

        public IChain With( Action< Action > stage ) => Then( stage );

        public IChain With( Action< Action, Action > stage ) => Then( stage );

        // Internal rescursive stage execution mechanism.
        private void Run( int index )
        {
            // All stages complete or coroutine aborted
            if ( index >= stages.Count || handle.IsCancelled )
            {
                // The list is dropped once the chain ends, so Run can run this instance only once.
                stages.Clear();
                stages = null;

                // Both reaching the end and being cancelled lead here; only cancellation invokes
                // onAbort.
                if ( handle.IsCancelled )
                    Delegates.InvokeIfNotNull( onAbort );
                return;
            }

            // Otherwise run current stage and go for the next
            Action next = () => Run( index += 1 );
            // When every stage calls next right away, the stages run through nested calls, so the
            // call stack grows with the chain length.
            stages[ index ].Invoke( next );
        }
    }
}
