using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// One of the control sheet's information dialogs.
    /// </summary>
    public interface IControlInformation : IDisposable
    {
        void PrepareAndDisplay(Action oc = null);
    }
}
