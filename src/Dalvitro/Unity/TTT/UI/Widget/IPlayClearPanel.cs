/*
 * Disposable panel that animates in and out and turns play on or off; both animation callbacks are
 * optional and arrive as null when omitted.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Widget {

    public interface IPlayClearPanel : IDisposable {

        void AnimateIn(Action oc = null);

        void AnimateOut(Action oc = null);

        void DisablePlay();

        void EnablePlay(); 
    }
}
