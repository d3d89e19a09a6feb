/*
 * Every shortcut builds its own new Chain, passes its arguments unchanged to the Chain method of
 * the same name and returns that result.
 */
using System;
using System.Collections;

using Action = System.Action;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Shortcuts that start a new Chain with one first stage; further stages chain on the returned IChain.
    /// </summary>
    public static class StartChain
    {
        /// <summary>
        /// PublicAPI keeps JetBrains inspections from reporting these entry points as unused.
        /// </summary>
        [PublicAPI]
        public static IChain Call( Func< IEnumerator > routine ) => new Chain().Call( routine );

        [PublicAPI]
        public static IChain Call( Func< Action, IEnumerator > routine ) => new Chain().Call( routine );

        /// <summary>
        /// Argument order alone tells this Join overload from the next one.
        /// </summary>
        [PublicAPI]
        public static IChain Join( Action action, Action< Action > stage ) => new Chain().Join( action, stage );

        [PublicAPI]
        public static IChain Join( Action< Action > stage, Action action ) => new Chain().Join( stage, action );

        [PublicAPI]
        public static IChain Join( params Action< Action >[] stages ) => new Chain().Join( stages );

        [PublicAPI]
        public static IChain Wait( float delay ) => new Chain().Wait( delay );

        [PublicAPI]
        public static IChain WaitForNextUpdate() => new Chain().WaitForNextUpdate();

        /// <summary>
        /// A lambda's parameter count picks the With overload: two for this one, one for the next,
        /// none for the plain Action.
        /// </summary>
        [PublicAPI]
        public static IChain With( Action< Action, Action > stage ) => new Chain().With( stage );

        [PublicAPI]
        public static IChain With( Action< Action > stage ) => new Chain().With( stage );

        [PublicAPI]
        public static IChain With( Action action ) => new Chain().With( action );
    }
}
