/*
 * Opens the main menu directly on the multiplayer screen. After the new MainMenuController is
 * prepared, it gets the multiplayer controller and chains its Prepare, its direct-access display
 * and a fade-in, with no wait between them.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class MultiplayerDirectAccess : IMainMenuDirectAccess
	{
		private MainMenuController mainMenuController;

		public void Dispose()
		{
		}

		public MainMenuController Load()
		{
			Screen2.Blank();
			mainMenuController = new MainMenuController();
			mainMenuController.Prepare(()=>
				{
					MultiplayerController multiplayerController = mainMenuController.PrepareForDirectAccessToMultiplayer();

					var chain = Start.With(multiplayerController.Prepare)
						.Then(multiplayerController.DisplayForDirectAccess)
						.Then(()=>Screen2.FadeIn());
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
