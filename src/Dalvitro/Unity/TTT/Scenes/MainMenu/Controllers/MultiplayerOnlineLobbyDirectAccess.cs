/*
 * Opens the main menu directly in the online multiplayer lobby. It follows the plain multiplayer
 * accessor's steps but finishes with the lobby display.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class MultiplayerOnlineLobbyDirectAccess : IMainMenuDirectAccess
	{
		private MainMenuController mainMenuController;

		public void Dispose()
		{
		}

		public MainMenuController Load()
		{
			Screen2.Blank();
			mainMenuController = new MainMenuController();
			mainMenuController.Prepare(() =>
				{
					MultiplayerController multiplayerController = mainMenuController.PrepareForDirectAccessToMultiplayer();

					var chain = Start.With(multiplayerController.Prepare)
						.Then(multiplayerController.DisplayOnlineLobbyForDirectAccess)
						.Then(() => Screen2.FadeIn());
					chain.Run();
				});
			return mainMenuController;
		}

		public SavedGameState SaveGameState()
		{
			// No saved state is produced for this entry.
			return null;
		}
	}
}
