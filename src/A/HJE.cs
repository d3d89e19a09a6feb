/*
 * Routes state-change messages from a JBB bus to a GJE. Each OME message carries a byte state in
 * UG. A change of state calls one of seven GJE methods, while any other state is only logged.
 * Consecutive repeats of one state are counted rather than dispatched, and the count appears in
 * the next Handling log line. FB logs and clears the remembered state, so the next non-zero state
 * is dispatched even if it matches the old one.
 */
namespace A {
    using System;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    [NJF(OJF.Log, "/logs/cpuStateChangeHandler.log", false, "00:00:00")]
    public sealed class HJE : RIE, IDisposable
    {
        private readonly VC subscriptions;
        private readonly GJE stateHandler;
        /// <summary>
        /// Starts at 0, so a message with state 0 counts as a repeat until another state has been
        /// handled.
        /// </summary>
        private byte lastState;
        private readonly MJF logger;
        private int repeatCount;

        public HJE(JBB a, GJE b)
        {
            this.subscriptions = new VC();
            this.stateHandler = b;
            a.QC<OME>(OnStateChanged, this.subscriptions);
            this.logger = new MJF(GetType());
        }

        public void Dispose()
        {
            this.subscriptions.Dispose();
        }

        public void FB()
        {
            string stateName = BIE.PB(this.lastState);
            this.logger.AB("{0}  Reset    ({1})", Time.frameCount, stateName);
            this.lastState = 0;
        }

        private void OnStateChanged(OME message)
        {
            string stateName = BIE.PB(message.UG);
            byte state = message.UG;
            // Repeats stop here. For example, states 5, 5, 5, 7 call YG once; when 7 arrives, a
            // repeat count of 2 is logged and then XG is called.
            if (state == lastState)
            {
                this.repeatCount++;
                return;
            }
            this.logger.AB("{0}  Handling:   {1}      {2}", Time.frameCount, stateName, repeatCount);
            this.repeatCount = 0;
            this.lastState = state;
            byte current = state;

            switch (current)
            {
                case 1:
                    this.stateHandler.ZG();
                    break;
                case 5:
                    this.stateHandler.YG();
                    break;
                case 7:
                    this.stateHandler.XG();
                    break;
                case 8:
                    this.stateHandler.WG();
                    break;
                case 9:
                    this.stateHandler.VG();
                    break;
                case 11:
                    this.stateHandler.UG();
                    break;
                case 12:
                    this.stateHandler.TG();
                    break;
                default:
                    this.logger.AB("{0}  Ignoring:   {1}", Time.frameCount, stateName);
                    TL.IB("Ignoring state:  {0}  {1}", state, BIE.PB(state));
                    break;
            }
        }
    }
}
