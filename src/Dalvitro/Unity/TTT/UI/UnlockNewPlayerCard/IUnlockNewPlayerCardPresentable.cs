/*
 * View contract for unlocking a new player card: an IPresentable plus AnimateOut taking a
 * callback; the alias pins IPresentable to the Interfaces.Ui type.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using IPresentable = Dalvitro.Unity.TTT.Interfaces.Ui.IPresentable;

namespace Dalvitro.Unity.TTT.UI.UnlockNewPlayerCard {
    public interface IUnlockNewPlayerCardPresentable : IPresentable {

        void AnimateOut(Action oc);
    }
}
