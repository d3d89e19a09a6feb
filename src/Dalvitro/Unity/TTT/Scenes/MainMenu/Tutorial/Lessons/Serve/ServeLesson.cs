/*
 * Builds the serve lesson's three screens. The instruction screen gets the menu return plus
 * LessonBase's demo and trial requests. The trial's back goes to ReturnToInstruction, and the demo
 * screen gets no callback.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Serve
{
    public class ServeLesson : LessonBase
    {
        public ServeLesson(ITutorialScreenInputs view,
                           Action returnToMenu,
                           Action lessonCompleted)
            : base(returnToMenu, lessonCompleted)
        {
            instructionScreen = new ServeScreenInstruction(view, returnToMenu, DemoRequested, TrialRequested);
            demoScreen = new ServeScreenDemo(view);
            trialScreen = new ServeScreenTrial(view, ReturnToInstruction);
        }
    }
}
