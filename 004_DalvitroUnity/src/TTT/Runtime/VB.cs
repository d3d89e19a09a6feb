using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Holds layout data: a source, an ISceneNode, a mutable position and the given NB entries.
    /// </summary>
    public sealed class VB
    {
        private readonly NB[] entries;

        private GB source;

        private ISceneNode data;

        private Vector3 position;

        public VB( GB source, ISceneNode data, Vector3 position, NB[] entries )
        {
            EB = source;
            FB = data;
            GB = position;
            // The array is kept by reference, so later changes by the caller show through HB.
            this.entries = entries;
        }

        public GB EB { get { return source; } private set { source = value; } }

        public ISceneNode FB { get { return data; } private set { data = value; } }

        public Vector3 GB { get { return position; } set { position = value; } }

        /// <summary>
        /// Exposes the stored array as a sequence; null if null was passed in.
        /// </summary>
        public IEnumerable< NB > HB { get { return entries; } }
    }
}
