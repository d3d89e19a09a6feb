#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Profile
{
    /// <summary>
    /// Profile view that animates out, enables custom inputs, updates the player name and opens the
    /// bat skin selector. Both callbacks are optional.
    /// </summary>
    public interface IProfilePresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc = null);
        void EnableCustomInputs();
        void UpdatePlayerName(string name);
        void DisplayBatSkinSelector(Action onClosed = null);
    }
}
