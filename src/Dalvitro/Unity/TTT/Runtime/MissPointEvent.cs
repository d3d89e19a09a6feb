/*
 * Event with type byte 39 carrying one string, KF, given directly or read in HE and written back
 * in IE. Its GE value is 100, where ManagerEvent uses 1000.
 */
using JetBrains.Annotations;

using Dalvitro.Unity.TTT.Logic.BE;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MissPointEvent : GHE
    {
        public string KF { get; private set; }

        public override byte RD => 39;

        public MissPointEvent (string value)
        {
            KF = value;
        }

        public MissPointEvent ([NotNull] byte[] payload) : base (payload)
        {

        }

        protected override int? GE => 100;

        /// <summary>
        /// HE and IE each handle only KF, so any added field needs a matching read and write in the
        /// same order.
        /// </summary>
        protected override void HE (DME reader)
        {
            KF = reader.LB ();
        }

        protected override void IE (ANE writer)
        {
            writer.CB (KF);
        }
    }
}
