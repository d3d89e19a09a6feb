/*
 * Abstract base that builds a VND body and wires it to its helpers (GKD, IID, GID, HID, FCD), two
 * IK<Vector3> trackers, a GCD and a KMD. The constructor subscribes to VND, FCD, the NB component
 * from GCD, two ZC.YC message types and four SXB.WB settings, and applies three of those settings
 * right away. Dispose undoes the subscriptions and releases the objects, once only. The current
 * BID, picked by the IXB setting, receives the position callbacks. Subclasses drive SF through
 * TD/UD/RD, set up SB through YD/ZD, call RB through SD/VD, and get the hooks BE, CE and AE.
 */
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class VOE : YJD, IDisposable
    {
        public event Action<EMD> HD
        {
            add => MB += value;
            remove => MB -= value;
        }

        public event Action ID
        {
            add => OB += value;
            remove => OB -= value;
        }

        private readonly GID RB;
        protected readonly FCD SB;
        private readonly Func<GRC> XB;
        protected readonly VND BB;
        private readonly HID TB;
        private readonly IK<Vector3> UB;
        private readonly GKD DB;
        private readonly QB YB;
        private readonly IK<Vector3> ZB;
        private readonly IID AC;
        private readonly GCD BC;
        private readonly FRC WB;
        protected readonly TC LC = new TC();

        /// <summary>
        /// The last EMD passed to PD; TD hands it to SF.PB.
        /// </summary>
        private EMD MC;
        /// <summary>
        /// Starts as an empty lambda, so YE can invoke MB without a null check when nothing has
        /// subscribed.
        /// </summary>
        private Action<EMD> MB = a => { };
        /// <summary>
        /// The current BID, replaced by FG whenever the IXB setting changes; KD, QD and the
        /// position handlers call into it.
        /// </summary>
        private BID CB;
        /// <summary>
        /// Set by the first Dispose; later calls return at once.
        /// </summary>
        private bool EC;
        private Action OB = () => { };
        /// <summary>
        /// Set by KG. UD publishes an HSB only while this is false, so it does not send a second
        /// one after KG has already sent one.
        /// </summary>
        private bool NC;

        protected VOE(WID a, FOB b, byte c, ushort d, FRC e, bool f = true)
        {
            WB = e;

            // The lambda reads YB and ZB when it runs, so it sees YB even though YB is assigned
            // further down.
            XB = () => new GRC(YB.HB, ZB.HB());

            FD = a;

            // BB must exist first because every helper below takes it in its constructor.
            BB = new VND(c, d, b, false, a.NB);
            BB.YO += ZF;

            YB = EI.AB();
            // The second tracker gets three times this tolerance (0.03). Both keep 3 history
            // entries, and GG and HG feed them BB.CM and YB.HB.
            const float position_error = 0.01f;
            const int position_error_history_length = 3;
            UB = new IK<Vector3>(position_error, position_error_history_length, GG);
            ZB = new IK<Vector3>(3f * position_error, position_error_history_length, HG);

            DB = new GKD(BB);
            AC = new IID(BB);
            RB = new GID(BB);
            TB = new HID(BB);
            // SB's first NB comes from WB.MC(), the same call YD uses later.
            SB = new FCD(BB) { NB = WB.MC() };

            // The lambda reads the OB field when it is raised, so handlers added later through ID
            // still get called.
            SB.MB += () => OB();

            SB.LB += YE;

            SF = new KMD(f);
            TF = () => 0f;

            BC = new GCD();

            // Registered with PTC under KB.NB before BC is filled in, and unregistered again in
            // Dispose.
            PTC.HB(KB.NB);
            PTC.EB(KB.NB, BC);

            var entity_priority = BC.PM<NB>();
            entity_priority.AI += WF;
            entity_priority.WH += XF;
            entity_priority.IK += VF;

            ZC.YC.WC<OVB>(YF, LC);
            ZC.YC.WC<CS>(EG, LC);

            SXB.WB.UB += BG;
            SXB.WB.VB += CG;
            SXB.WB.WB += DG;
            SXB.WB.XB += AG;

            // AG runs first so CB exists before anything uses it. CG gets no initial call; in the
            // non-A case AG copies SXB.WB.CC into CB.KB itself.
            AG(SXB.WB.EC);
            BG(SXB.WB.AC);
            DG(SXB.WB.DC);
        }

        public KMD SF { get; }
        public Func<float> TF { get; set; }

        public IOB GD => BB;
        public QID FD { get; private set; }

        public void Dispose()
        {
            if (EC) return;

            EC = true;

            LC.Dispose();

            SXB.WB.UB -= BG;
            SXB.WB.VB -= CG;
            SXB.WB.WB -= DG;
            SXB.WB.XB -= AG;

            OCG.AB(SF);
            OCG.AB(BB);
            OCG.AB(UB);
            OCG.AB(ZB);
            OCG.AB(BC);
            OCG.AB(RB);
            PTC.KB(KB.NB);
            PTC.JB(KB.NB);

            // AE runs last, after the base has released everything it owns.
            AE();
        }

        protected virtual void AE()
        {
        }

        public void JD(DU a) => BE(a);

        protected virtual void BE(DU a)
        {
        }

        public void KD() => CB.LB();

        /// <summary>
        /// Clears both trackers and SF, runs KD (CB.LB), and then the subclass hook CE.
        /// </summary>
        public void LD()
        {
            PTC.GB(KB.NB);

            UB.JB();
            ZB.JB();
            SF.QB();
            KD();

            CE();
        }

        public void MD()
        {
        }

        /// <summary>
        /// ND and OD both call PTC.IB and QD; only ND also calls SF.RB.
        /// </summary>
        public void ND()
        {
            PTC.IB(KB.NB);

            QD();

            SF.RB();
        }

        public void OD()
        {
            PTC.IB(KB.NB);

            QD();
        }

        public void PD(EMD a)
        {
            MC = a;

            RB.KB(a);
        }

        public void QD() => CB.NB();

        /// <summary>
        /// Unhooks SF.NB from BB.ZS before SF.OB; TD is where that hook is added.
        /// </summary>
        protected void RD()
        {
            BB.ZS -= SF.NB;

            SF.OB();
        }

        protected void SD()
        {
            RB.LB();
        }

        /// <summary>
        /// Handler for the NB component's IK event. It calls CB.PB, then JB on both trackers, and
        /// calls SB.UB only while BB.WL is false.
        /// </summary>
        private void VF(Vector3 a)
        {
            CB.PB();
            UB.JB();
            ZB.JB();

            if (!BB.WL) SB.UB();
        }

        /// <summary>
        /// Handler for AI: SB.TB runs only when BB.WL is false. The position then goes to CB.OB,
        /// followed by the DB, AC and tracker calls.
        /// </summary>
        private void WF(Vector3 a)
        {
            if (!BB.WL) SB.TB();

            CB.OB(a);

            DB.CB();
            AC.DB();
            UB.IB();
            ZB.IB();
        }

        /// <summary>
        /// Handler for WH: the position goes to CB.MB, and TB.EB gets the first tracker's current
        /// value.
        /// </summary>
        private void XF(Vector3 a)
        {
            CB.MB(a);
            DB.BB();
            AC.CB();
            RB.JB();
            TB.EB(UB.HB());
        }

        /// <summary>
        /// Runs when SB raises LB. It sets SB.QB to 0.6, calls UB and RB.MB, and routes a TLD
        /// through JD, which XOE turns into SC.BB. Only after all of that does it raise HD
        /// subscribers.
        /// </summary>
        private void YE(EMD a, Vector3 b)
        {
            SB.QB(0.6f);
            SB.UB();
            RB.MB();

            JD(new TLD());

            a.OP.JB(a.CM, a.DM.BB);

            MB(a);
        }

        private void YF(OVB a)
        {
            BB.UO(a.GC);
        }

        /// <summary>
        /// Called from BB.YO. It bundles BB.CM, the first tracker's value, YB.HB and the second
        /// tracker's value into an HRC for SB.PB.
        /// </summary>
        private void ZF(EMD a)
        {
            var information = new HRC(BB.CM, UB.HB(), YB.HB, ZB.HB());
            SB.PB(a, information);
        }

        /// <summary>
        /// IXB.A installs a JID. Any other value calls BB.RM(0), installs a DID and copies
        /// SXB.WB.CC into its KB.
        /// </summary>
        private void AG(IXB a)
        {
            if (a == IXB.A)
            {
                FG(new JID(BB, BC));
                return;
            }

            BB.RM(0f);
            FG(new DID(BB, BC));
            CB.KB = SXB.WB.CC;
        }

        private void BG(JXB a)
        {
            BB.ZO = a;
            RB.IB = a == JXB.A ? 2.9f : 3f;
        }

        private void CG(float a)
        {
            CB.KB = a;
        }

        private void DG(float a)
        {
            BB.AT = CDG.DB(a, 0.3f, 1f);
        }

        /// <summary>
        /// Every newly installed BID gets JB set to QJD.AB.
        /// </summary>
        private void FG(BID a)
        {
            CB = a;
            CB.JB = QJD.AB;
        }

        protected virtual void CE()
        {
        }

        private void EG(CS a)
        {
            BB.TS((int) a.XB);
        }

        /// <summary>
        /// Clears NC and calls SB.RB, then starts SF with the last PD value, the current TF result,
        /// two SB method groups and KG as the callback. Finally it hooks SF.NB to BB.ZS; UD or RD
        /// remove that hook.
        /// </summary>
        protected void TD()
        {
            NC = false;
            SB.RB();
            SF.PB(MC, TF(), SB.RB, SB.SB, KG);
            BB.ZS += SF.NB;
        }

        protected void UD()
        {
            if (!NC) ZC.YC.OC(new HSB());

            BB.ZS -= SF.NB;
            SF.MB();
            SF.OB();
        }

        protected void VD()
        {
            RB.MB();
        }

        /// <summary>
        /// Callback given to SF.PB: it marks NC, publishes an HSB and routes an MCD through JD,
        /// which XOE turns into SC.DB.
        /// </summary>
        private void KG()
        {
            NC = true;
            ZC.YC.OC(new HSB());
            JD(new MCD());
        }

        private Vector3 GG() => BB.CM;

        private Vector3 HG() => YB.HB;

        /// <summary>
        /// SB.TB runs first only when BB.WL is true, whereas ZD always calls it. The object from
        /// WB.NC is set up with BB.TQ, BB and the XB factory, then installed with a fresh WB.MC
        /// result.
        /// </summary>
        protected void YD()
        {
            if (BB.WL) SB.TB();

            var initial_velocity = WB.NC();
            initial_velocity.SC(BB.TQ, BB, XB);
            SB.OB = initial_velocity;
            SB.NB = WB.MC();
        }

        /// <summary>
        /// Same pattern as YD, but with WB.PC set up on BB.QP and paired with WB.OC.
        /// </summary>
        protected void ZD()
        {
            SB.TB();

            var velocity = WB.PC();
            velocity.SC(BB.QP, BB, XB);
            SB.OB = velocity;
            SB.NB = WB.OC();
        }
    }
}
