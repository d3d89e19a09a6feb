/*
 * Empty marker interface; a type opts in just by declaring it.
 */
namespace Dalvitro.Unity.TTT
{
    public interface ITrackableScreen
    {
    }
}
