/*
 * Tracks whose turn it is to hit and describes a shot's situation. OZC keeps two registered
 * players, the server, the last hitter and the expected next hitter. KB registers the pair, and MB
 * or LB starts a rally by making the server the last hitter and the opponent the next. Each JB
 * call checks the hitter and then swaps the last and next hitters. PZC.AB builds a GAD from the
 * ball position and target points and sets its flags by comparing them with fixed court distances
 * and with the player's stamina and planner state.
 */
using System;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OZC
    {
        private RFD lastHitter;
        private RFD playerOne;
        private RFD playerTwo;
        private RFD nextHitter;
        private RFD server;

        public OZC() {
        }

        private static void Swap(ref RFD first, ref RFD second) {
            RFD temp = first;
            first = second;
            second = temp;
        }

        public RFD GB { get { return this.lastHitter; } }

        public RFD HB { get { return this.nextHitter; } }

        public RFD IB { get { return this.server; } private set { this.server = value; } }

        public void JB(RFD hitter) {
            // A null hitter skips the check, so the swap still happens. A non-null hitter that is
            // not the expected one throws.
            if (hitter != null && !object.ReferenceEquals(hitter, this.nextHitter))
                throw new InvalidOperationException(JK.BB("The hitter should have hit the last ball. Expected [{0}] but was [{1}].", new object[] { this.nextHitter, hitter }));
            Swap(ref this.lastHitter, ref this.nextHitter);
        }

        public void KB(RFD first, RFD second) {
            this.playerOne = first;
            this.playerTwo = second;
        }

        public void LB() {
            this.MB(this.playerTwo);
        }

        public void MB(RFD serving) {
            this.IB = this.lastHitter = serving;
            this.nextHitter = this.Opponent(serving);
        }

        private RFD Opponent(RFD player) {
            // Any player that is not the same object as playerOne gets playerOne as opponent, and
            // that includes null or an unregistered player.
            return !object.ReferenceEquals(player, this.playerOne) ? this.playerOne : this.playerTwo;
        }
    }

    public sealed class PZC : KJC
    {
        public PZC() {
        }

        public GAD AB(Vector3 position, Vector3? target, Vector3? secondTarget, int side, AZC player, EIB? shotKind) {
            Vector3 targetPoint = target ?? new Vector3(0.0f, 2.498f, 2.248f * (float) side);
            Vector3 secondPoint = secondTarget ?? new Vector3(0.0f, 2.498f, 2.248f * (float) side);
            GAD gad = new GAD(position, targetPoint, secondPoint, side, shotKind);
            gad.XB = GK.AB(targetPoint.z) > 3.9959998f;
            gad.YB = GK.AB(targetPoint.x) <= 1.5f;
            gad.ZB = GK.AB(targetPoint.x) > 2f;
            gad.BC = position.x < -3.5f;
            gad.CC = position.x > 3.5f;
            gad.EC = position.y > 3.704f;
            gad.GC = position.y < 3.204f;
            gad.HC = gad.GC && GK.AB(targetPoint.z) < 0.8f;
            gad.IC = GK.AB(targetPoint.z) < 1.8f;
            gad.FC = targetPoint.x < 1.5f * side;
            gad.KC = targetPoint.x > 1.5f * side;
            gad.DC = player.UB >= 1f;
            gad.NC = player.AC;
            gad.OC = player.AC && player.XB.DB;
            gad.PC = player.AC && player.XB.EB;
            return gad;
        }
    }
}
