/*
 * On-screen keyboard that Initialise configures with initial text, mask, length range and whether
 * a change is required; it is then shown, hidden, closed and released.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    // ReSharper disable once MemberCanBeInternal
    public interface IKeyboardBridge
    {
        void CloseAndRelease();

        void Hide();

        void Initialise(string initialText, string mask, int minLength, int maxLength, bool requireChange);

        void Show();
    }
}
