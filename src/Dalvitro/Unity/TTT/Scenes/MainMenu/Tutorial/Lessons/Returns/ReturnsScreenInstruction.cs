/*
 * Instruction screen for the returns lesson. It loads its text, animates in on display with oc as
 * the completion, animates aik out downward before running the back callback, and disposes aik.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns
{
    public class ReturnsScreenInstruction : TutorialScreen
    {
        /// <summary>
        /// Shared camera and watch-me placement. The serve, advanced-serve, returns and spin
        /// screens that position the camera all read these two fields rather than Environment
        /// directly.
        /// </summary>
        public static readonly Vector3 CameraPosition = Environment.CameraAtTablePosition;
        public static readonly Vector3 WatchMePosition = Environment.WatchMeAtTablePosition;


        public ReturnsScreenInstruction(ITutorialScreenInputs inputs,
                                        Action backRequested,
                                        Action demoRequested,
                                        Action trialRequested)
            : base(inputs, backRequested, demoRequested, trialRequested)
        {
            text = TempTranslationsProvider.Get("Tutorial.ReturnsScreenInstruction");
        }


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
