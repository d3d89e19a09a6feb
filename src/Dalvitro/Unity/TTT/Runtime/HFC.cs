/*
 * Holds the settings GFC reads to build its tracker. SC points IC at a value from XQ, and GFC
 * calls VC with the finished NFC.
 */
using System;
using VectorUI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HFC : MBC
    {
        public float XC { get; private set; }

        public int[] YC { get; private set; }

        public float? ZC { get; private set; }

        public float? AD { get; private set; }

        public MD BD { get; private set; }

        public Action<NFC> VC { get; set; }

        public float? CD { get; private set; }

        protected override void SC()
        {
            IC = () => XQ.WQ.OQ.LQ.NB;
        }
    }
}
