/*
 * Screen edges listed clockwise from the top, valued 0 to 3.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets
{
    public enum ScreenEdge
    {
        Top, Right, Bottom, Left
    }
}
