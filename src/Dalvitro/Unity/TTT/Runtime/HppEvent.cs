/*
 * Event with type byte 40 carrying one bool, JF. JF is set directly by one constructor, read in HE
 * and written in IE.
 */
using JetBrains.Annotations;

using Dalvitro.Unity.TTT.Logic.BE;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HppEvent : GHE
    {
        public bool JF { get; private set; }

        public override byte RD => 40;

        public HppEvent (bool value)
        {
            JF = value;
        }

        public HppEvent ([NotNull] byte[] payload) : base (payload)
        {

        }

        /// <summary>
        /// HE and IE handle the same single bool. A field added later must be read and written in
        /// the same order in both.
        /// </summary>
        protected override void HE (DME reader)
        {
            JF = reader.DB ();
        }

        protected override void IE (ANE writer)
        {
            writer.CB (JF);
        }
    }
}
