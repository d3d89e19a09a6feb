/*
 * Opens the main menu directly at the options screen. Once the MainMenuController is prepared, the
 * options controller is prepared and 0.1 seconds pass. The options screen is loaded for direct
 * access and faded in, and one second later input is enabled.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class OptionsDirectAccess : IMainMenuDirectAccess
	{
		private OptionsController optionsController;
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
					optionsController = mainMenuController.PrepareForDirectAccessToOptions();

					// Input is enabled only at the end of the chain, a second after the fade-in
					// starts.
					Start.With(optionsController.Prepare)
						.Wait(.1f)
						.Then(optionsController.LoadForDirectAccess)
						.Then(Screen2.FadeIn)
						.Wait(1)
						.Then(Context.Input.Enable)
						.Run();
				});
			return mainMenuController;
		}

		public SavedGameState SaveGameState()
		{
			// Requires Load to have run first, since mainMenuController is only assigned there.
			return new SavedGameState { MainMenu = mainMenuController.SaveGameState() };
		}
	}
}
