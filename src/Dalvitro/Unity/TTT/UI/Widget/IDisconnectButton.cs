/*
 * Disposable disconnect button with timed fades plus immediate Hide, Display and Restore.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Widget {
    public interface IDisconnectButton : IDisposable {

        void FadeOut(float time);
        void FadeIn(float time);

        void Hide();
        void Display();
        void Restore();
    }
}
