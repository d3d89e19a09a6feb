using System;
using System.Collections;

using Action = System.Action;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Shortcuts that start a new Chain with one first stage; further stages chain on the returned IChain.
    /// </summary>
    public static class StartChain
    {
        [RF]
        public static IChain Call( Func< IEnumerator > routine ) => new Chain().Call( routine );

        [RF]
        public static IChain Call( Func< Action, IEnumerator > routine ) => new Chain().Call( routine );

        [RF]
        public static IChain Join( Action action, Action< Action > stage ) => new Chain().Join( action, stage );

        [RF]
        public static IChain Join( Action< Action > stage, Action action ) => new Chain().Join( stage, action );

        [RF]
        public static IChain Join( params Action< Action >[] stages ) => new Chain().Join( stages );

        [RF]
        public static IChain Wait( float delay ) => new Chain().Wait( delay );

        [RF]
        public static IChain WaitForNextUpdate() => new Chain().WaitForNextUpdate();

        [RF]
        public static IChain With( Action< Action, Action > stage ) => new Chain().With( stage );

        [RF]
        public static IChain With( Action< Action > stage ) => new Chain().With( stage );

        [RF]
        public static IChain With( Action action ) => new Chain().With( action );
    }
}
