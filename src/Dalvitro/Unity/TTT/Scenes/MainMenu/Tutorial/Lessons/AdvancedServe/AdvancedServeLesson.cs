/*
 * Assembles the advanced-serve lesson from three screens. Back on the instruction screen returns
 * straight to the menu, and its demo and trial requests come from LessonBase. Back on the trial
 * screen goes to ReturnToInstruction, while the demo screen gets no callback at all.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe
{
    public class AdvancedServeLesson : LessonBase
    {
        public AdvancedServeLesson(ITutorialScreenInputs view,
                                   Action returnToMenu,
                                   Action lessonCompleted)
            : base(returnToMenu, lessonCompleted)
        {
            instructionScreen = new AdvancedServeScreenInstruction(view, returnToMenu, DemoRequested, TrialRequested);
            demoScreen = new AdvancedServeScreenDemo(view);
            trialScreen = new AdvancedServeScreenTrial(view, ReturnToInstruction);
        }
    }
}
