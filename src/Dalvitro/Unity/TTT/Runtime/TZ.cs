/*
 * AB hands the given action unchanged to HG.BB and adds no logic of its own.
 */
using System;
using Lanrimex.Unity.Core.Controllers;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class TZ : SZ {
    #region Constructors

    public TZ() {
    }

    #endregion

        #region Methods: Public

        public void AB(Action act) {
            HG.BB(act);
        }

    #endregion
    }
}
