using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Sound effects that vary in squares.
    /// </summary>
    public abstract class SquaresSoundEffects : IDisposable
    {
        #region IDisposable Members

        public virtual void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// The fault tone the CPU player's bat makes.
        /// </summary>
        public void PlayCpuFault() => Effects.CPUmistake().Play();

        /// <summary>
        /// The fault tone the human player's bat makes.
        /// </summary>
        public void PlayFault()
        {
            // The subclass hook runs before the penalty tone, so it can play its own sound first.
            OnFault();

            Effects.Penalty().Play();
        }

        /// <summary>
        /// The rally tone.
        /// </summary>
        public virtual void PlayReturn()
        {
        }

        /// <summary>
        /// The winner tone.
        /// </summary>
        public virtual void PlayWinner()
        {
        }

        protected virtual void OnFault()
        {
        }
    }

    /// <summary>
    /// Sound effects for the International version of squares.
    /// </summary>
    public class SquaresInternationalSoundEffects : SquaresSoundEffects
    {
        /// <summary>
        /// A single effect instance is reused, so changing its pitch affects every return.
        /// </summary>
        public SquaresInternationalSoundEffects() => soundEffect = Effects.TargetHit(false);

        /// <summary>
        /// Clean-up to prevent sound bleeding from future instances of this class.
        /// </summary>
        public override void Dispose() => soundEffect.DisposeIfNotNull();

        #region fields

        readonly ISoundEffect soundEffect;

        int hitCount;

        #endregion

        /// <summary>
        /// The rally tone that gets higher pitched with consecutive returns.
        /// </summary>
        public override void PlayReturn()
        {
            ++hitCount;
            // Pitch rises by 1/40 per consecutive return and is capped at 1.7. For example, 20
            // returns give a pitch of 1.5, and 28 or more give 1.7.
            soundEffect.Pitch = 1 + (hitCount / (float) 40).Cap(.7f);
            soundEffect.Play();
        }

        /// <summary>
        /// The winner tone.
        /// </summary>
        public override void PlayWinner() => Effects.Winner().Play();

        protected override void OnFault()
        {
            // The depleted tone plays only when a rally was actually lost. A fault with no prior
            // return stays silent apart from the penalty tone.
            if (hitCount > 0) Effects.Depleted().Play();

            hitCount = 0;
        }
    }

    /// <summary>
    /// Sound effects for the national version of squares.
    /// </summary>
    public class SquaresNationalSoundEffects : SquaresSoundEffects
    {
    }
}
