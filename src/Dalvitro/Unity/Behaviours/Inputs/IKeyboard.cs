/*
 * On-screen text entry that is initialised with text, a mask and length limits, then shown. It
 * raises events when the value changes and when entry completes.
 */
using System;

namespace Dalvitro.Unity.Behaviours.Inputs
{
    public interface IKeyboard : IDisposable
    {
        event Action<string> Completed;

        event Action<string> ValueChanged;

        void Hide();

        void HideAndDispose();

        void Initialise(string initialText, string mask, int minLength, int maxLength, bool requireChange);

        void Show(float delay = 0);

        void SetText(string value);
    }
}
