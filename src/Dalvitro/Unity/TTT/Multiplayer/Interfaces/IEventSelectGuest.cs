/*
 * Declares an empty view type that adds no members to IView.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSelectGuest : IView
    {
    }
}
