/*
 * Runs the lessons tutorial opened from the options menu and reports back through a callback when
 * it is closed. The constructor gives the view a factory that builds the lessons screen wired to
 * CloseRequested and LessonRequested. Load must be called to load resources, wait 0.3, set the
 * initial robot and show the menu. Closing restores the initial advanced robot before
 * onTutorialCloseRequested runs.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class OptionsTutorialController : TutorialControllerBase<OptionsTutorialView>
    {
        private readonly Action onTutorialCloseRequested;
        public OptionsTutorialController(Action onTutorialCloseRequested)
        {
            this.onTutorialCloseRequested = onTutorialCloseRequested;
            // Lessons are built through this factory, so the view decides when to create them.
            Func<ILessons> createOriginalLessons = () => SL.Get<IScreenFactory>().CreateLessons(CloseRequested, LessonRequested);
            view = new OptionsTutorialView(createOriginalLessons);
        }
        public void Load()
        {            
            Track.Screen(this);
			
			Chains.Start
			    .With(view.LoadResources)
			    .Wait(0.3f)
			    .Then(view.UseInitialRobot)
			    .Then(view.DisplayMenuFromOption)
	            .Run();
        }

        protected override void BackToLessonSelection()
        {
            view.DisplayMenu();
        }
        private void CloseRequested()
        {
            Context.Input.Disable();

            ReturnToSchool();
        }

        /// <summary>
        /// Input is disabled again here, so it is also off when ReturnToSchool is reached without
        /// going through CloseRequested.
        /// </summary>
        private void ReturnToSchool()
        {
            Context.Input.Disable();
           
            view.RestoreInitialAdvancedRobot();

            onTutorialCloseRequested();            
        }
    }
}
