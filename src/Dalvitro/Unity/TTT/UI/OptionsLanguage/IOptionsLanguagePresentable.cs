#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.OptionsLanguage
{
    /// <summary>
    /// Language options view that animates out and marks the selected flag from a FlagVM.
    /// </summary>
    public interface IOptionsLanguagePresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action onComplete);
        void UpdateSelectedFlag(FlagVM flagVM);
    }
}
