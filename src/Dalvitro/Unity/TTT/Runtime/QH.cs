/*
 * Immutable corner record: GridMeshBuilder divides DB and EB by the mesh size to place a vertex,
 * and reads FB as the texture rect of the quad that starts at this corner.
 */
using UnityEngine;

using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class QH {
        public QH(float a, float b, Rect g) {
            this.DB = a;
            this.EB = b;
            this.FB = g;
        }

        /// <summary>
        /// FB keeps the default all-zero Rect.
        /// </summary>
        public QH(float a, float b) {
            this.DB = a;
            this.EB = b;
        }

        public float DB {
            get;
            private set;
        }

        public float EB {
            get;
            private set;
        }

        public Rect FB {
            get;
            private set;
        }
    }
}
