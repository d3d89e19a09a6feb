using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An input detector over scene nodes: which receivers an input vector hits, and whether it
    /// still hits a known node; the vector comes back in the detector's space.
    /// </summary>
    public interface GB
    {
        bool JB { get; }

        void KB();

        void LB();

        ISceneNode MB(Vector3 a, IEnumerable<NB> b, out NB[] g, out Vector3 k);

        bool NB(Vector3 a, ISceneNode b, out Vector3 g);
    }
}
