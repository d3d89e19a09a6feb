/*
 * Main menu child controller. Prepare and SelectTitle take completion Actions. It can display,
 * save its state, and animate out then dispose given return data.
 */
using Dalvitro.Unity.TTT.DTO;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
  public interface IMainMenuChildController : IDisposable
  {
    void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete);

    void Display();

    void Prepare(Action onComplete);

        MainMenuGameState SaveGameState();

        void SelectTitle(Action onComplete);
    }
}
