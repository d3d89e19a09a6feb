/*
 * Builds the spin lesson by wiring its three spin screens to the shared inputs, giving the
 * instruction screen the back, demo and trial callbacks from LessonBase.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Spin
{
    using System;

    public class SpinLesson : LessonBase
    {
        public SpinLesson(ITutorialScreenInputs view, Action returnToMenu, Action lessonCompleted)
            : base(returnToMenu, lessonCompleted)
        {
            this.instructionScreen = new SpinScreenInstruction(view, returnToMenu, this.DemoRequested, this.TrialRequested);
            this.demoScreen = new SpinScreenDemo(view);
            this.trialScreen = new SpinScreenTrial(view, this.ReturnToInstruction);
        }
    }
}
