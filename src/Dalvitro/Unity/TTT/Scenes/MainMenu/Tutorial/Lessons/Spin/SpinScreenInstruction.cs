/*
 * Instruction screen for the spin lesson. It loads its text from the translation provider under
 * the spin instruction key and animates in when displayed. Going back animates the aik widget out
 * downward before the completion callback runs, and disposing releases that widget.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Spin
{
    using System;
    using Extensions;
    using Interfaces;
using Dalvitro.Unity.Extensions;

    public class SpinScreenInstruction : TutorialScreen
    {
        public SpinScreenInstruction(
            ITutorialScreenInputs inputs,
            Action backRequested,
            Action demoRequested,
            Action trialRequested)
            : base(inputs, backRequested, demoRequested, trialRequested)
        {
            this.text = TempTranslationsProvider.Get("Tutorial.SpinScreenInstruction");
        }

        protected override void OnBackRequested(Action oc)
        {
            this.aik.AnimateOutDown(oc);
        }

        protected override void OnDisplay(Action oc)
        {
            this.AnimateIn(oc).Asynchronously();
        }

        protected override void OnDispose()
        {
            this.aik.DisposeIfNotNull();
        }
    }
}
