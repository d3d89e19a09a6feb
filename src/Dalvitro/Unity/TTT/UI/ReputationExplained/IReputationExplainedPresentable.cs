#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.ReputationExplained
{
    /// <summary>
    /// Reputation explanation view, which adds only an animate-out call with an oc callback.
    /// </summary>
    public interface IReputationExplainedPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
    }
}
