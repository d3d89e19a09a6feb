/*
 * Plugs a loader into its MBC base: SC assigns LoadState to IC, and LoadState asks XQ.WQ.OQ.LQ.IB
 * for the NN stored under key.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity;
    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Serializer;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;

    public sealed class PDC : MBC
    {
        private readonly string key;
        private int counter;
        private Action<LEC> handler;

        /// <summary>
        /// Anyone can read it, but only this class can change it.
        /// </summary>
        public int UC
        {
            get { return counter; }
            private set { counter = value; }
        }

        public Action<LEC> VC
        {
            get { return handler; }
            set { handler = value; }
        }

        override protected void SC () {
            IC = LoadState;
        }

        private NN LoadState () {
            return XQ.WQ.OQ.LQ.IB(key);
        }
    }
}
