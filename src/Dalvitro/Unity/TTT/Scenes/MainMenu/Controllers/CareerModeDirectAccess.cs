/*
 * Opens the main menu directly on the career screen. After a new MainMenuController finishes
 * preparing, its career controller is prepared, then a 0.1-second pause follows. The career screen
 * is displayed for direct access and the screen fades in.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class CareerModeDirectAccess : IMainMenuDirectAccess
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
					CareerController careerController = mainMenuController.PrepareForDirectAccessToCareerMode();

					// The career controller comes from the main menu controller, so this chain is
					// built only inside its Prepare callback.
					var chain = Start.With(careerController.Prepare)
						.Wait(.1f)
						.Then(careerController.DisplayForDirectAccess)
						.Then(Screen2.FadeIn);
					chain.Run();
				});
			return mainMenuController;
		}

		public SavedGameState SaveGameState()
		{
			// Only the main menu part of the saved state is filled in, and Load must have run
			// first.
			return new SavedGameState {MainMenu = mainMenuController.SaveGameState()};
		}
	}
}
