/*
 * Instruction screen for the advanced serve lesson: the constructor forwards the back, demo and
 * trial callbacks to the base and loads the lesson text, display starts the animate-in coroutine,
 * and dispose releases aik.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe
{
    /// <summary>
    /// Instruction text screen for the advanced serve lesson. Back animates the screen out downward
    /// before the callback runs.
    /// </summary>
    public class AdvancedServeScreenInstruction : TutorialScreen
    {
        public AdvancedServeScreenInstruction(ITutorialScreenInputs inputs,
                                              Action backRequested,
                                              Action demoRequested,
                                              Action trialRequested)
            : base(inputs, backRequested, demoRequested, trialRequested)
        {
            // The text is looked up once here, so every later display of this same instance reuses
            // it.
            text = TempTranslationsProvider.Get("Tutorial.AdvancedServeScreenInstruction");
        }


        protected override void OnBackRequested(Action oc)
        {
            aik.AnimateOutDown(oc);
        }


        protected override void OnDisplay(Action oc)
        {
            // oc is handed to AnimateIn instead of being called here, unlike the demo and trial
            // screens, which call oc right after starting their coroutines.
            AnimateIn(oc).Asynchronously();
        }


        protected override void OnDispose()
        {
            aik.DisposeIfNotNull();
        }
    }
}
