/*
 * Assembles the returns lesson from its instruction, demo and trial screens. Back from instruction
 * returns to the menu, back from the trial returns to instruction, and the demo screen takes no
 * back callback.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns
{
    public class ReturnsLesson : LessonBase
    {
        public ReturnsLesson(ITutorialScreenInputs view,
                             Action returnToMenu,
                             Action lessonCompleted)
            : base(returnToMenu, lessonCompleted)
        {
            instructionScreen = new ReturnsScreenInstruction(view, returnToMenu, DemoRequested, TrialRequested);
            demoScreen = new ReturnsScreenDemo(view);
            trialScreen = new ReturnsScreenTrial(view, ReturnToInstruction);
        }
    }
}
