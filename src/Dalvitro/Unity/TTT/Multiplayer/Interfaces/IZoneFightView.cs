/*
 * Zone fight event view that adds preparation and a forfeit confirmation with a close Action.
 */
using Dalvitro.Unity.TTT.Models;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IZoneFightView : IEventView
    {
        void DisplayForfeitConfirmation(Action onClose);
        void Prepare();
    }
}
