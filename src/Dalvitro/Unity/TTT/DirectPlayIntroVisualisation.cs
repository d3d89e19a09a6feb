/*
 * Career-event intro with no screen of its own: Prepare and Hide finish at once, and Display
 * completes before starting a fading switch to the match level.
 */
using System;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;

namespace Dalvitro.Unity.TTT
{
    public class DirectPlayIntroVisualisation : ICareerEventIntro
    {
        public void Dispose()
        {
        }

        public void Display(Action onComplete)
        {
            // Callers get completion first; the ticker hide and level switch follow after it.
            onComplete();

            TickerUnity.Hide();

            // this is done to ensure that we play a proper fade-out
            SwitchLevel.To(Levels.Match);
        }

        public void Hide(Action onComplete)
        {
            onComplete();
        }

        public void Prepare(Action onComplete)
        {
            onComplete();
        }

        public void PlaySelectSound()
        {
            Sfx.Effects.PlayEvent().Play();
        }
    }
}
