/*
 * Declares sealed CD subclasses that hold at most one value each. IS, JS, PS, RS and SS hold
 * nothing. The others receive their value in the constructor and expose it through a property with
 * a private setter. KS alone can change after construction, and only through UB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class IS : CD { }

    public sealed class JS : CD { }

    public sealed class KS : CD {
        public bool TB { get; private set; }

        /// <summary>
        /// TB starts false and UB sets it to true; nothing here sets it back.
        /// </summary>
        public void UB() {
            TB = true;
        }
    }

    public sealed class LS : CD {
        public byte VB { get; private set; }

        public LS(byte value) {
            VB = value;
        }
    }

    public sealed class MS : CD {
        public ushort WB { get; private set; }

        public MS(ushort id) { WB = id; }
    }

    public sealed class NS : CD {
        public ushort XB { get; private set; }

        public NS(ushort id) { XB = id; }
    }

    public sealed class OS : CD {
        public ushort XB { get; private set; }

        public OS(ushort id) { XB = id; }
    }

    public sealed class PS: CD {
    }


    public sealed class QS : CD {
        public System.Collections.Generic.IList<WW> YB { get; private set; }

        /// <summary>
        /// The given list is kept as is, not copied, so later changes to it show through YB.
        /// </summary>
        public QS(System.Collections.Generic.IList<WW> players) { YB = players; }
    }

    public sealed class RS : CD {
    }

    public sealed class SS : CD {
    }

    public sealed class TS : CD {
        public string ZB { get; private set; }

        public TS(string id) { ZB = id; }
    }

    public sealed class US : CD {
        public string ZB { get; private set; }

        public US(string id) { ZB = id; }
    }
}
