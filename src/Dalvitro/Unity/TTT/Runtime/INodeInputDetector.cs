using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An input detector over scene nodes: which receivers an input vector hits, and whether it
    /// still hits a known node; the vector comes back in the detector's space.
    /// </summary>
    public interface INodeInputDetector
    {
        bool Enabled { get; }

        void Disable();

        void Enable();

        ISceneNode TestForHitAt(Vector3 a, IEnumerable<INodeInputReceiver> b, out INodeInputReceiver[] g, out Vector3 k);

        bool TestIfHitting(Vector3 a, ISceneNode b, out Vector3 g);
    }
}
