/*
 * Holds a flag and two rects fixed at construction; the constructor's arguments are stored out of
 * order, with g in DB, a in EB and b in FB.
 */
using UnityEngine;

using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class RH {
        public RH(Rect a, Rect b, bool g = false) {
            this.DB = g;
            this.EB = a;
            this.FB = b;
        }

        public bool DB {
            get;
            private set;
        }

        public Rect EB {
            get;
            private set;
        }

        public Rect FB {
            get;
            private set;
        }
    }
}
