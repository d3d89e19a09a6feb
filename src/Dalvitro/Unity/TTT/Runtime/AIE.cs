using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An animated countdown that scales up and down at every count.
    /// </summary>
    public sealed class AIE : ZHE
    {
        private readonly QHB _sounds;
        private DGB _soundPlayback;
        /// <summary>
        /// Initializes a new instance of the <see cref="AIE"/> class.
        /// </summary>
        /// <param name="actor">The actor associated with the instance.</param>
        /// <param name="sounds">The sounds to play when counting down.</param>
        public AIE(ULE actor, QHB sounds) : base(actor)
        {
            _sounds = sounds;
        }
        /// <inheritdoc />
        protected override void KN()
        {
            // The base start runs first so the count animation begins before its sound.
            base.KN();
            // The playback handle is kept so the stop step can release the same sounds it started.
            _soundPlayback = NR.PL(_sounds);
        }
        /// <inheritdoc />
        protected override void LN()
        {
            IJ.AB(_soundPlayback);
        }
    }
}
