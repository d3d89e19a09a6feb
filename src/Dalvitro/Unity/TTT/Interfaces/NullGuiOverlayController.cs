/*
 * Overlay controller whose Initialise does nothing, so it needs no setup.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullGuiOverlayController : IGuiOverlayController
    {
        public void Initialise() { }
    }

}
