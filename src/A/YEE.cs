/*
 * Runs a match over a created table: the constructor builds an NEE view and an XEE controller that
 * share that table and the players, and FL registers OnRemoteAction for WKE on the match's OB
 * before entering the first controller state through BU. Inputs, remote WKE actions, VAE
 * interrupts and the view's turn-end callback all go to whatever state controller.NQ holds at that
 * moment, while TBE exit requests go to match.TB.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
    public sealed class YEE : PN, NY, IDisposable, HY, DY {
        AAB matchInfo = null;

        readonly WEE controller;
        readonly BAB match;

        public AAB EL { get => matchInfo; private set => matchInfo = value; }

        public YEE(BAB match, IFE players, PZ factory) {
            this.match = match;

            var table = UJ.BB(factory.CreateGlassTable(this), this);
            var view = new NEE(this, match.OB, table, players.PN, players.QN, match.PB.IL, this.OnTurnEnded);

            controller = new XEE(this, match, table, players, view);

            this.CO<VAE>(this.OnInterrupted);
            this.CO<TBE>(this.OnExitRequested);

            EL = match;
        }

        public void YJ() {
            controller.NQ.YJ();
        }

        public void ZJ() {
            controller.NQ.HM();
        }

        public void FL() {
            UJ.BB(LHB.KHB.FB("Glass Table"), this);
            LHB.IHB.WGB.HB("Glass Table");

            match.OB.QC<WKE>(this.OnRemoteAction, this);
            
            controller.BU();
        }

        void OnInterrupted(VAE message) {
            // The null check lets a VAE that arrives before FL has entered a state pass without
            // effect.
            controller.NQ?.UL();
        }

        void OnRemoteAction(WKE message) {
            controller.NQ.IM();
        }

        void OnExitRequested(TBE message) {
            match.TB();
        }

        void OnTurnEnded() {
            controller.NQ.CL();
        }
    }
}
