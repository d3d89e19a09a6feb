/*
 * Instruction screen for the serve lesson. It loads the serve instruction text and animates in on
 * display with oc as the completion. On back it animates aik out downward before running the
 * callback, and it disposes aik.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Serve
{
    public class ServeScreenInstruction : TutorialScreen
    {
        public ServeScreenInstruction(ITutorialScreenInputs inputs,
                                      Action backRequested,
                                      Action demoRequested,
                                      Action trialRequested)
            : base(inputs, backRequested, demoRequested, trialRequested)
        {
            text = TempTranslationsProvider.Get("Tutorial.ServeScreenInstruction");
        }


        /// <summary>
        /// Back handling here matches the returns instruction screen.
        /// </summary>
        protected override void OnBackRequested(Action oc)
        {
            aik.AnimateOutDown(oc);
        }


        protected override void OnDisplay(Action oc)
        {
            AnimateIn(oc).Asynchronously();
        }


        protected override void OnDispose()
        {
            aik.DisposeIfNotNull();
        }
    }
}
