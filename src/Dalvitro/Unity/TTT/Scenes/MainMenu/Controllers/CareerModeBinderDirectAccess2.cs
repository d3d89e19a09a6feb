/*
 * Opens the main menu directly at one career level: Club, National or International. Load prepares
 * a new MainMenuController, and from its callback gets and prepares a CareerController. From that
 * callback it picks the level controller and chains the level's Prepare, its direct-access load, a
 * fade-in and, optionally, preempting the level's first event. TargetLevel is exposed so
 * MainMenuDirectAccessorDtoMapper can write the level into its string form.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class CareerModeBinderDirectAccess2 : IMainMenuDirectAccess
	{
		private readonly CareerLevel targetLevel;
		private MainMenuController mainMenuController;
		/// <summary>
		/// When true, the level's first event is preempted after the fade-in step.
		/// </summary>
		private readonly bool loadFirstEvent;

		public CareerModeBinderDirectAccess2(CareerLevel targetLevel, bool loadFirstEvent = false)
		{
			this.targetLevel = targetLevel;
			this.loadFirstEvent = loadFirstEvent;
		}

        /// <summary>
        /// Read by MainMenuDirectAccessorDtoMapper, which writes it as the integer after "2|".
        /// </summary>
        public CareerLevel TargetLevel
        {
			get
			{
				return targetLevel;
			}
        }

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
					careerController.Prepare(()=>
						{
							// Chosen only after the career controller has finished preparing,
							// because it is called from inside that callback.
							CareerLevelController levelController = GetCareerLevelController(careerController, targetLevel);
							
							Start.With(levelController.Prepare)
								.Then(levelController.LoadForDirectAccess)
								.Then(Screen2.FadeIn)
								.Then(()=>
									{
										if (loadFirstEvent)
										{
											levelController.PreemptFirstEvent();
										}
									})
									.Run();
						});
				});
			return mainMenuController;
		}

		/// <summary>
		/// Maps the level to the matching load call on the career controller. Any value outside the
		/// three named levels, such as a cast from an unknown integer, falls back to the club
		/// level.
		/// </summary>
		private static CareerLevelController GetCareerLevelController(CareerController careerController, CareerLevel level)
		{
			switch (level)
			{
				case CareerLevel.Club:
					return careerController.LoadClubLevelControllerForDirectAccess();
				case CareerLevel.National:
					return careerController.LoadNationalLevelControllerForDirectAccess();
				case CareerLevel.International:
					return careerController.LoadInternationalLevelControllerForDirectAccess();
				default:
					return careerController.LoadClubLevelControllerForDirectAccess();
			}
		}

		public SavedGameState SaveGameState()
		{
			// Requires Load to have run first, since mainMenuController is only assigned there.
			return new SavedGameState { MainMenu = mainMenuController.SaveGameState() };
		}
	}
}
