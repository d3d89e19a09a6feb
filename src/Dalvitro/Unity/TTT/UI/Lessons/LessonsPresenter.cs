/*
 * Routes the lesson screen's user actions. Closing or continuing hides the view and reports back
 * through onClosed, while picking a lesson hides it at once and hands the lesson type to
 * onTutorialSelected. Both paths disable view input first, so no second click lands during the
 * exit animation.
 */
using System;
using Models = Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;

namespace Dalvitro.Unity.TTT.UI.Lessons
{
    public class LessonsPresenter : Presenter<ILessonsPresentable>
    {
        readonly Action onClosed;
        readonly Action<Models.LessonType> onTutorialSelected;

        public LessonsPresenter(Action onClosed, Action<Models.LessonType> onTutorialSelected)
            : base(false)
        {
            this.onClosed = onClosed;
            this.onTutorialSelected = onTutorialSelected;
        }

        public void RequestContinue()
        {
	        // The continue button and the back button share the close path, so both also record
	        // the onboarding tutorial as complete.
	        RequestClose();
        }

        public void RequestClose()
        {
            View.DisableInput();
            onClosed();
            View.AnimateOut(0.2f);
            
            Track.OnBoardingTutorialComplete();
        }

        public void RequestTutorial(Models.LessonType type)
        {
            View.DisableInput();
            View.AnimateOut(0);
            onTutorialSelected(type);
        }
    }
}
