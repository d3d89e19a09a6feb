using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public partial class MultiplayerTimer : CountdownTimer
    {
        private readonly bool         playSound;
        private readonly ISoundEffect tickSfx;
        private float                 timesUpVolume;

        public void SetVolume(float tickVolume, float timesUpVolume = 1f)
        {
            // With sound off, volumes stay unset, since tickSfx is only used when playSound is
            // true.
            if (!playSound)
                return;

            this.timesUpVolume = timesUpVolume;
            tickSfx.VolumeMultiplier = tickVolume;
        }

        public void Start(float delay = 0f)
        {
            // Both the base start and the tick sound run only after the delay, so a Stop during
            // the delay does not cancel the later start.
            Wait.For(delay).Then(() =>
            {
                base.Start();

                if (!playSound)
                    return;

                tickSfx.Play(0f);
            });
        }

        public override void Stop()
        {
            base.Stop();

            if (!playSound)
                return;

            tickSfx.Stop();
        }

        private void OnTimerCompleted()
        {
            if (!playSound)
                return;

            // The tick stops before the claxon so the two sounds never overlap at time-up.
            tickSfx.Stop();

            var timesUp = Effects.TimesUpClaxon();
            timesUp.VolumeMultiplier = timesUpVolume;
            timesUp.Play(0f);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            ((IDisposable)tickSfx).DisposeIfNotNull();
        }
    }
}
