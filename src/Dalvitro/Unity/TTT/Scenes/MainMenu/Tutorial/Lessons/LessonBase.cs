/*
 * Base for a tutorial lesson built from three screens: instruction, demo and trial, which
 * subclasses assign in their constructors. The lesson opens on the instruction screen. A demo
 * request plays the demo and then goes back to the instruction screen. A trial request plays the
 * trial, reports completion, disposes the trial screen and returns to the menu.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons
{
    public abstract class LessonBase : IDisposable
    {
        private readonly Action lessonCompleted;
        private readonly Action returnToMenu;
        protected TutorialScreen demoScreen;
        protected TutorialScreen instructionScreen;
        protected TutorialScreen trialScreen;

        protected LessonBase(Action returnToMenu, Action lessonCompleted)
        {
            this.returnToMenu = returnToMenu;
            this.lessonCompleted = lessonCompleted;
        }

        public void Display()
        {
            this.instructionScreen.Display();
        }

        public void Dispose()
        {
            this.instructionScreen.DisposeIfNotNull();
            this.demoScreen.DisposeIfNotNull();
            this.trialScreen.DisposeIfNotNull();
        }

        protected void DemoRequested()
        {
            Start.With(this.demoScreen.Display)
                 .Then(this.instructionScreen.Display).Run();
        }

        protected void ReturnToInstruction()
        {
            this.instructionScreen.Display();
        }

        protected void TrialRequested()
        {
            Start.With(this.trialScreen.Display).Then(
                () =>
                {
                    // Completion is reported before the trial screen is disposed and the menu
                    // callback runs.
                    this.lessonCompleted();
                    this.trialScreen.DisposeIfNotNull();
                    this.returnToMenu();
                }).Run();
        }
    }
}
