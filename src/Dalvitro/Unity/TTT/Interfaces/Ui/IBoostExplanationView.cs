/*
 * Boost explanation view; TapBoostToLeave takes the callback for leaving once boost is tapped.
 */
using Dalvitro.Unity.Design;
using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IBoostExplanationView : IView
    {
        #region Public methods

        void TapBoostToLeave(Action oc);
        #endregion
    }
}
