/*
 * View contract for the trophies-won screen, adding AnimateOut with a callback on top of
 * IPresentable.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.TrophiesWon {
    public interface ITrophiesWonPresentable : IPresentable {
        void AnimateOut(Action oc);
    }

}
