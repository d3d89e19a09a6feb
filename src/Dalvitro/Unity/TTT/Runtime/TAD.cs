/*
 * A KEC that keeps a factory, so each HB call returns a new UAD built with the milestone, and with
 * prevMilestone when one was given.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [JF]
    public sealed class TAD : KEC
    {
        private readonly Func<MEC> _createMilestone;

        public TAD(int milestone)
        {
            this._createMilestone = () => new UAD(milestone);
        }

        public TAD(int milestone, int prevMilestone)
        {
            this._createMilestone = () => new UAD(milestone, prevMilestone);
        }

        public MEC HB()
        {
            return this._createMilestone.Invoke();
        }
    }
}
