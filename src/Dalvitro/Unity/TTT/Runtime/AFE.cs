/*
 * Base class that exposes four events and raises each one with itself as the argument. BE marks
 * the object done and raises VD, and the explicit HXF methods QE, RE and TE raise UD, WD and XD.
 * HXF readers see the done flag through PE, along with FE and GE, which stay null unless a
 * subclass overrides them.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class AFE : ZEE, HXF
    {
        Action<HXF> udHandlers;
        Action<HXF> vdHandlers;
        bool isDone;
        Action<HXF> wdHandlers;
        Action<HXF> xdHandlers;
        
        /// <summary>
        /// Each delegate starts with a private no-op handler that no outside code can remove, so
        /// the raise calls need no null check even after every subscriber has left.
        /// </summary>
        protected AFE()
        {
            udHandlers += EmptyUD;
            vdHandlers += EmptyVD;
            wdHandlers += EmptyWD;
            xdHandlers += EmptyXD;
        }

        public event Action<HXF> UD
        {
            add => udHandlers += value;
            remove => udHandlers -= value;
        }
        public event Action<HXF> VD
        {
            add => vdHandlers += value;
            remove => vdHandlers -= value;
        }
        public event Action<HXF> WD
        {
            add => wdHandlers += value;
            remove => wdHandlers -= value;
        }
        public event Action<HXF> XD
        {
            add => xdHandlers += value;
            remove => xdHandlers -= value;
        }
        
        bool HXF.PE => isDone;
        int? HXF.FE => FE;
        int? HXF.GE => GE;
        
        public void BE()
        {
            // isDone is set before VD fires, so VD handlers already read PE as true.
            isDone = true;
            vdHandlers((HXF)this);
        }

        void HXF.QE() => udHandlers((HXF)this);
        void HXF.RE() => wdHandlers((HXF)this);
        void HXF.TE() => xdHandlers((HXF)this);

        protected virtual int? FE => default;
        protected virtual int? GE => default;

        static void EmptyUD(HXF message) {}
        static void EmptyVD(HXF message) {}
        static void EmptyWD(HXF message) {}
        static void EmptyXD(HXF message) {}
    }
}
