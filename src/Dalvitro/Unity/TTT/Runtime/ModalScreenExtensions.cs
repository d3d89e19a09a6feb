/*
 * Force-dismisses a modal through the ScreenManager and returns it for chaining; null passes
 * straight through.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ModalScreenExtensions
    {
        public static ModalScreen Dismiss(this ModalScreen modalScreen)
        {
            if (modalScreen == null) return null;
            ScreenManager.Instance.ForceDismissModal(modalScreen);
            return modalScreen;
        }
    }
}
