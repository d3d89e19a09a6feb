#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Lanrimex.Unity.Core.Devices;

#endregion

namespace Dalvitro.Unity.TTT.UI.RateUs
{
    /// <summary>
    /// Rate-us view with three animate-out variants that each take an Action of string. It can also
    /// launch the store or an email through the given IDevice.
    /// </summary>
    public interface IRateUsPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOutDepletedThen(Action<string> action);
        void AnimateOutPositiveFeedbackThen(Action<string> action);
        void AnimateOutThen(Action<string> action);
        void LaunchEmail(IDevice current);
        void LaunchStore();
    }
}
