/*
 * Opens the main menu straight onto the arcade screen. It blanks the screen and builds a
 * MainMenuController. Once that controller's Prepare calls back, it gets an ArcadeController and
 * chains the arcade's Prepare, a 0.1-second wait, the direct-access load and a fade-in.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Arcade;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class ArcadeDirectAccess : IMainMenuDirectAccess
	{
		private ArcadeController arcadeController;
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
					// Kept in a field, though only this callback reads it.
					arcadeController = mainMenuController.PrepareForDirectAccessToArcade();

					Start.With(arcadeController.Prepare)
						.Wait(.1f)
						.Then(arcadeController.LoadForDirectAccess)
						.Then(Screen2.FadeIn)
						.Run();
				});
			// Returned at once; the arcade setup happens only when Prepare invokes its callback.
			return mainMenuController;
		}

		public SavedGameState SaveGameState()
		{
			// Requires Load to have run first, since mainMenuController is only assigned there.
			return new SavedGameState { MainMenu = mainMenuController.SaveGameState() };
		}
	}
}
