/*
 * Sign-out button with no UI: Display ignores its delay, and Hide and Dispose do nothing, so these
 * calls may come in any order.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullGameServicSignOutButton : IGameServiceSignOutButton
    {
        public void Dispose()
        {
        }

        public void Display(float delay)
        {
        }

        public void Hide()
        {
        }
    }
}
