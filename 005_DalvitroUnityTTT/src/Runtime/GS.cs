namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Dalvitro.Unity;
    
    using UnityEngine;

    /// <summary>
    /// A fixed position source. It always returns the same position, no matter what position was
    /// requested.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public sealed class GS : GB
    {
        private readonly ISceneNode _Position;
        private bool _Enabled;

        public GS(ISceneNode position, bool enabled = true)
        {
            _Position = position;
            // Disabled sources still report their position through MB. Only NB reflects the
            // enabled flag.
            JB = enabled;
        }

        public bool JB
        {
            get
            {
                return _Enabled;
            }

            private set
            {
                _Enabled = value;
            }
        }

        public void KB()
        {
            JB = false;
        }

        public void LB()
        {
            JB = true;
        }

        public ISceneNode MB(Vector3 requestedPos, IEnumerable<NB> bats, out NB[] usedBats, out Vector3 effectivePlayerPos)
        {
            // The effective player position is passed through unchanged.
            effectivePlayerPos = requestedPos;
            // The bats are filtered eagerly into an array. Only bats whose ZH equals this fixed
            // position are reported as used, and a null sequence throws.
            usedBats = bats.Where(UsesPosition).ToArray();
            
            return _Position;
        }

        public bool NB(Vector3 _, ISceneNode _1, out Vector3 effectivePos)
        {
            // The out position is always zero, so callers must rely on the returned flag, not on
            // this value.
            effectivePos = default(Vector3);
            
            return JB;
        }

        private bool UsesPosition(NB other)
        {
            return other.ZH.Equals(_Position);
        }
    }
}
