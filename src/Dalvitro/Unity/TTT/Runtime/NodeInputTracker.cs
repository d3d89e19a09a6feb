using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Holds the state of one press: the detector, the node hit, a mutable last contact and the given
    /// INodeInputReceiver entries.
    /// </summary>
    public sealed class NodeInputTracker
    {
        private readonly INodeInputReceiver[] entries;

        private INodeInputDetector source;

        private ISceneNode data;

        private Vector3 position;

        public NodeInputTracker( INodeInputDetector source, ISceneNode data, Vector3 position, INodeInputReceiver[] entries )
        {
            Detector = source;
            Node = data;
            LastContact = position;
            // The array is kept by reference, so later changes by the caller show through Receivers.
            this.entries = entries;
        }

        public INodeInputDetector Detector { get { return source; } private set { source = value; } }

        public ISceneNode Node { get { return data; } private set { data = value; } }

        public Vector3 LastContact { get { return position; } set { position = value; } }

        /// <summary>
        /// Exposes the stored array as a sequence; null if null was passed in.
        /// </summary>
        public IEnumerable< INodeInputReceiver > Receivers { get { return entries; } }
    }
}
