/*
 * Disposable career child controller that saves its state as a MainMenuGameState.
 */
using Dalvitro.Unity.TTT.DTO;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
    public interface ICareerChildController : IDisposable
    {
        MainMenuGameState SaveGameState();
    }
}
