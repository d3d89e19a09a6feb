using System;
using System.Collections;

using Action = System.Action;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Shortcuts that start a new LC with one first stage; further stages chain on the returned XB.
    /// </summary>
    public static class MC
    {
        [RF]
        public static XB AB( Func< IEnumerator > routine ) => new LC().DB( routine );

        [RF]
        public static XB AB( Func< Action, IEnumerator > routine ) => new LC().DB( routine );

        [RF]
        public static XB BB( Action action, Action< Action > stage ) => new LC().EB( action, stage );

        [RF]
        public static XB BB( Action< Action > stage, Action action ) => new LC().EB( stage, action );

        [RF]
        public static XB BB( params Action< Action >[] stages ) => new LC().EB( stages );

        [RF]
        public static XB CB( float delay ) => new LC().HB( delay );

        [RF]
        public static XB DB() => new LC().IB();

        [RF]
        public static XB EB( Action< Action, Action > stage ) => new LC().JB( stage );

        [RF]
        public static XB EB( Action< Action > stage ) => new LC().JB( stage );

        [RF]
        public static XB EB( Action action ) => new LC().JB( action );
    }
}
