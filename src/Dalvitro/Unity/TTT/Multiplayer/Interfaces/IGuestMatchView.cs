/*
 * Guest-side match view with a single preparation call.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IGuestMatchView
    {
        void Prepare();
    }
}
