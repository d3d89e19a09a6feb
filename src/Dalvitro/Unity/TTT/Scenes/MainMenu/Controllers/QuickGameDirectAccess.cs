/*
 * Blanks the screen and prepares the main menu, then in its completion callback prepares the quick
 * game controller and runs a chain that displays it, pauses 0.1 seconds and fades in.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	/// <summary>
	/// Opens quick game directly. Input is enabled only at the end of the chain, after the fade-in.
	/// </summary>
	public class QuickGameDirectAccess : IMainMenuDirectAccess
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
					QuickGameController quickGameController = mainMenuController.PrepareForDirectAccessToQuickGame();

					// The chain is built inside the callback because the quick game controller
					// exists only once the main menu has finished preparing.
					var chain = Start.With(quickGameController.Prepare)
						.Then(quickGameController.DisplayForDirectAccess)
						.Wait(.1f)
						.Then(Screen2.FadeIn)
						.Then(Context.Input.Enable);
					chain.Run();
				});
			return mainMenuController;
		}

		/// <summary>
		/// Requires Load to have run first, since mainMenuController is assigned there.
		/// </summary>
		public SavedGameState SaveGameState()
		{
			return new SavedGameState { MainMenu = mainMenuController.SaveGameState() };
		}
	}
}
