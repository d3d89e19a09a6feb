/*
 * View contract for the legal dialog: an IPresentable with AnimateOut taking an onComplete
 * callback.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using IPresentable = Dalvitro.Unity.TTT.Interfaces.Ui.IPresentable;

namespace Dalvitro.Unity.TTT.UI.Widget.LegalDialog {
    public interface ILegalPresentable : IPresentable {

        void AnimateOut(Action onComplete);
    }
}
