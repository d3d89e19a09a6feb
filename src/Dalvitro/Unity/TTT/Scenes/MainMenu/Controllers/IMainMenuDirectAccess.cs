/*
 * Disposable entry that loads a main menu controller directly and saves a full SavedGameState.
 */
using Dalvitro.Unity.TTT.DTO;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public interface IMainMenuDirectAccess : IDisposable
    {
        MainMenuController Load();

        SavedGameState SaveGameState();
    }
}
