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
    public sealed class GS : INodeInputDetector
    {
        private readonly ISceneNode _Position;
        private bool _Enabled;

        public GS(ISceneNode position, bool enabled = true)
        {
            _Position = position;
            // Disabled sources still report their position through TestForHitAt. Only TestIfHitting
            // reflects the enabled flag.
            Enabled = enabled;
        }

        public bool Enabled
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

        public void Disable()
        {
            Enabled = false;
        }

        public void Enable()
        {
            Enabled = true;
        }

        public ISceneNode TestForHitAt(Vector3 requestedPos, IEnumerable<INodeInputReceiver> bats, out INodeInputReceiver[] usedBats, out Vector3 effectivePlayerPos)
        {
            // The effective player position is passed through unchanged.
            effectivePlayerPos = requestedPos;
            // The bats are filtered eagerly into an array. Only bats whose Node equals this fixed
            // position are reported as used, and a null sequence throws.
            usedBats = bats.Where(UsesPosition).ToArray();
            
            return _Position;
        }

        public bool TestIfHitting(Vector3 _, ISceneNode _1, out Vector3 effectivePos)
        {
            // The out position is always zero, so callers must rely on the returned flag, not on
            // this value.
            effectivePos = default(Vector3);
            
            return Enabled;
        }

        private bool UsesPosition(INodeInputReceiver other)
        {
            return other.Node.Equals(_Position);
        }
    }
}
