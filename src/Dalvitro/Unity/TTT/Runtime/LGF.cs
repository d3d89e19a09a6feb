/*
 * Runs the table-match screen: it builds an HGF over itself with an MGF pose, forwards many calls
 * to it, and adds a timer widget, a voice chat widget, banners and a multiplayer results splash.
 * The four glass and contact events are backed by delegate fields seeded with private no-op
 * methods, and SetUpTable connects collider callbacks to those fields. CL sets JL and the table
 * up, and TL creates timerWidget and voiceChat. LL, AM, NL, OL and ZJ then use these without null
 * checks, while XK checks them. ZJ releases the voice chat widget.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LGF : EN, UFB, TFB, IDisposable
    {
        private readonly WFB screen;
        private readonly DHB multiplayerWidgets;
        private readonly DWF texts;
        private readonly HGF matchView;
        private Action firstGlassHit;
        private Action mainContact;
        private Action otherContact;
        private Action secondGlassHit;
        private AXF timerWidget;
        private FEB voiceChat;

        /// <summary>
        /// Each event field gets its no-op seed before anything else, so the Invoke calls in the On
        /// handlers always have a target; matchView gets this instance and a fresh MGF.
        /// </summary>
        public LGF(WFB i, DHB n, DWF o)
        {
            firstGlassHit = IgnoreFirstGlassHit;
            mainContact = IgnoreMainContact;
            otherContact = IgnoreOtherContact;
            secondGlassHit = IgnoreSecondGlassHit;
            this.screen = i;
            multiplayerWidgets = n;
            texts = o;
            MGF p = new MGF();
            matchView = new HGF(this, i, p, o);
        }

        /// <summary>
        /// Forwarded to matchView's KJ, which in turn goes to its overlay.
        /// </summary>
        public event Action<int> KJ
        {
            add
            {
                matchView.KJ += value;
            }
            remove
            {
                matchView.KJ -= value;
            }
        }

        public event Action EL
        {
            add
            {
                // Added after the no-op seed, so handlers run in subscription order after it.
                firstGlassHit += value;
            }
            remove
            {
                firstGlassHit -= value;
            }
        }

        public event Action FL
        {
            add
            {
                mainContact += value;
            }
            remove
            {
                mainContact -= value;
            }
        }

        public event Action HL
        {
            add
            {
                otherContact += value;
            }
            remove
            {
                otherContact -= value;
            }
        }

        public event Action IL
        {
            add
            {
                secondGlassHit += value;
            }
            remove
            {
                secondGlassHit -= value;
            }
        }
        public VFB JL { get; private set; }

        public void WK()
        {
            ZC.WC.HB();
        }

        public void KL(int i, Action j)
        {
            // With VHG.SB at 800, LM is 1200 and the two NJ.JB calls take 400 (VHG.SB / 2) and
            // -400 (VHG.SB * -0.5). In the first tween's callback, JL.LB(0, i) is scheduled after
            // 0.4f and the second tween after 1.6f; its callback calls j and then disposes the
            // banner. JL must already be set by CL.
            YHC banner = YHC.XR("ExtraTime", texts.GlassTable.AB.IB, XGC.QB, null, NG.BB(NG.BB(90f)), null,
                null, null, 3f + YHC.JU(0.1f), null, null, null, null, null, GHC.QC, null, null, null, null, null,
                NG.BB(NG.BB(3f)), null, null, null, null, null, null, false);
            banner.LM = VHG.SB * 1.5f;
            banner.MM = (float) GG.BB(GG.BB(120f));
            TR.MB.HC().WB(0.3f);
            NJ.JB(banner, 0.3f, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, VHG.SB / 2f,
                null, null, null, iTween.LoopType.none,
                () =>
                {
                    BJ.AB(0.4f).BB(() => { JL.LB(0, i); });
                    BJ.AB(1.6f).BB(() =>
                    {
                        NJ.JB(banner, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, VHG.SB * -0.5f,
                            null, null, null, iTween.LoopType.none,
                            () =>
                            {
                                j.Invoke();
                                banner.Dispose();
                            }, null);
                    });
                }, null);
        }

        public UGB LL(PHB i, string n, OEB o, OEB p, Action q, Action r, Action s)
        {
            // A null n becomes the empty string; timerWidget and voiceChat must exist, so TL has
            // to have run.
            matchView.RL();
            timerWidget.QK();
            voiceChat.TN(0.3f);
            return matchView.LL(i, n ?? "", o, p, q, r, s);
        }

        public void AM()
        {
            matchView.LX();
            // AM calls NK and SN(0.5f) where LL calls QK and TN(0.3f).
            timerWidget.NK();
            voiceChat.SN(0.5f);
        }

        public void XK(Action i)
        {
            DPD.IB();
            RL();
            // Null-conditional here, so this path works before TL has created the widgets;
            // matchView.XK gets screen.BM.LB.
            timerWidget?.QK();
            voiceChat?.TN(0.3f);
            matchView.XK(screen.BM.LB, i);
        }

        public UGB YK(OEB i, OEB n, Action o)
        {
            WK();
            // The same o is passed as all three results callbacks, and VGF builds the results
            // object here, not the UGF or WGF choice made in HGF.LL.
            UGB results = multiplayerWidgets.CreateMatchResults(screen.BM, i, n, VGF.HB(texts.MatchResults), o, o,
                o);
            results.TO(null);
            IJ.BB(results, this);
            return results;
        }

        public UGB NL(PHB i, OEB n, OEB o, uint p, uint q, Action r, Action s, Action t)
        {
            // NL uses the BB text as it stands; OL formats the AB text with n.IB through XJ.BB.
            // Otherwise both go through ShowMultiplayerResults.
            VKE splash = new VKE(texts.MultiplayerMatchResultsSplash.BB.IB);
            UGB results = ShowMultiplayerResults(i, n, o, p, q, r, s, t, splash);
            return results;
        }

        public UGB OL(PHB i, OEB n, OEB o, uint p, uint q, Action r, Action s, Action t)
        {
            VKE splash = new VKE(XJ.BB(texts.MultiplayerMatchResultsSplash.AB.IB, n.IB));
            UGB results = ShowMultiplayerResults(i, n, o, p, q, r, s, t, splash);
            return results;
        }

        public DGB PL(QHB i)
        {
            DGB result = multiplayerWidgets.CreateEventSelectGuest(i);

            result.TO(null);
            return result;
        }

        public JHB QL(RHB i)
        {
            JHB result = multiplayerWidgets.CreateEventSelectHost(i);

            // PQ gets i.RB.OB before TO is called.
            result.PQ(i.RB.OB);
            result.TO(null);
            return result;
        }

        public void ZK()
        {
            ZC.WC.IB();
        }

        public void AL(QGB i, Action j)
        {
            matchView.AL(i, j);
        }

        public void BL(Action i)
        {
            matchView.BL(i);
        }

        public void RL()
        {
            matchView.RL();
        }

        public void CL(NGD i, bool j, Action k)
        {
            // JL is set before matchView.CL, and SetUpTable runs last, after matchView.CL has set
            // TN and the GX and JX values.
            JL = IJ.BB(NME.TB(i), this);
            matchView.CL(i, j, k);
            ((WOD) (object) ZHD.XC).RD();
            SetUpTable(i);
        }

        public WB DL(QGB i, Action j)
        {
            return matchView.DL(i, j);
        }

        public void TL()
        {
            matchView.TL();
            // GetMatchClock is passed as a delegate that reads screen.BM.OB.DC. Both IG points use
            // x = VHG.RB.LB minus the scaled 90 and differ only in y: -70 against 61 after OG
            // scaling.
            timerWidget = new AXF(this, null, GetMatchClock,
                new IG(VHG.RB.LB - (float) NG.BB(NG.BB(90f)), -(float) OG.BB(OG.BB(70f))),
                new IG(VHG.RB.LB - (float) NG.BB(NG.BB(90f)), (float) OG.BB(OG.BB(61f))), 0);
            voiceChat = MD.DB<AHB>().TempWidgets.CreateVoiceChat(null, this.screen.BM.SB);
            // x is VHG.SB minus the scaled 214 and y the scaled 10.
            voiceChat.CM = IG.LB(new IG(VHG.SB - (float) NG.BB(NG.BB(214f)), (float) OG.BB(OG.BB(10f))));
            NJ.VB(voiceChat, 0, true);
        }

        public void UL(uint i, uint n, float o)
        {
            // The sign of i against n scales o: i=5, n=3, o=0.2 gives 0.2; equal values give 0;
            // i=2, n=4 gives -0.2. Comparing rather than subtracting keeps uint values from
            // wrapping.
            int p = 0;
            if (i > n)
                p = 1;
            else if (i < n)
                p = -1;
            float q = p * o;
            OQD.JB(q);
        }

        public void VL()
        {
            OQD.KB(0.4f);
        }

        public void WL(Action i)
        {
            // ZK runs before matchView's overlay calls.
            ZK();
            matchView.WL(i);
        }

        public void XL()
        {
            matchView.XL();
        }

        public void YL(Action i)
        {
            WK();
            TND.AB(UTC.OB, i, 1.1f);
        }

        public void ZL(Action i)
        {
            WK();
            TR.MB.EE().WB(0);
            JL.SB(0);
            matchView.RL();

            // WK, EE().WB(0), JL.SB(0) and matchView.RL come before the "TimesUp" banner is built.
            // i is scheduled through BJ.AB(1.3f) apart from the tweens, and the banner is disposed
            // only from the callback of the NJ.JB call started with 1.8f.
            YHC banner = YHC.XR("TimesUp", texts.GlassTable.BB.IB, XGC.QB, null, NG.BB(NG.BB(90f)), null,
                null, null, 3f + YHC.JU(0.1f), 0f, null, null, null, null, GHC.QC, null, null, null, null, null,
                NG.BB(NG.BB(3f)), null, null, null, null, null, null, false);

            banner.LM = VHG.SB / 2f;
            banner.MM = (float) GG.BB(GG.BB(120f));

            NJ.EB(banner, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f,
                null, null);
            BJ.AB(1.3f).BB(i);

            NJ.JB(banner, 1.8f, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, VHG.SB * -0.5f,
                null, null, null, iTween.LoopType.none, banner.Dispose, null);
        }

        private UGB ShowMultiplayerResults(PHB match, OEB first, OEB second, uint firstScore, uint secondScore,
            Action onFirst, Action onSecond, Action onThird, VKE splash)
        {
            timerWidget.QK();
            voiceChat.TN(0.3f);
            WK();
            // The results object comes from IJE.HB of the two scores. GB is called on the splash
            // before the chain; the chain then runs EB, the results SO, 0.1f, DB with splash.IB,
            // 1.2f, a fade with the results RO, then the splash FB.
            UGB results = multiplayerWidgets.CreateMatchResults(match, first, second,
                IJE.HB(firstScore, secondScore), onFirst, onSecond, onThird);
            splash.GB();
            KC.CB(0.1f)
                .GB(splash.EB)
                .GB(() => { ((QCB) results).SO(null); })
                .HB(0.1f)
                .DB(splash.IB)
                .HB(1.2f)
                .GB(() =>
                {
                    matchView.KX(0.9f, 0);
                    ((QCB) results).RO(null);
                })
                .GB(splash.FB)
                .FB(null);
            return results;
        }

        protected override void ZJ()
        {
            IJ.AB(voiceChat);
        }

        private void SetUpTable(NGD i)
        {
            // Scorer and Table/NetDivide under "Colliders" get QM(0), and the net's Rigidbody is
            // destroyed only when the Unity null comparison finds one.
            OD colliders = ZHD.FC(i, "Colliders");
            FK.HB(colliders, "Scorer").QM(0);
            FK.HB(colliders, "Table/NetDivide").QM(0);
            Rigidbody netBody = ((ND) FK.HB(colliders, "Table/Net")).TL.GetComponent<Rigidbody>();
            if ((UnityEngine.Object) netBody != (UnityEngine.Object) null)
                UnityEngine.Object.Destroy((UnityEngine.Object) netBody);
            OD farSide = FK.HB(colliders, "Table/FarSide");
            // The first glass is a clone of Table/FarSide under the same parent. It is renamed,
            // turned 270 through YJ.QB, placed at (0, 1.833, 2.638), and given a 5.57×1×4.5 box
            // collider centered at (0, 2.02, 2.25).
            BN firstGlass = new BN(UnityEngine.Object.Instantiate<GameObject>(((ND) farSide).TL));
            firstGlass.AM = "P1Glass";
            firstGlass.TL.transform.parent = ((ND) farSide).TL.transform.parent;
            YJ.QB(firstGlass, 270f);
            firstGlass.CM = new Vector3(0, 1.833f, 2.638f);
            firstGlass.XL = WTC.OB;
            BoxCollider component = firstGlass.TL.GetComponent<BoxCollider>();
            component.size = new Vector3(5.57f, 1f, 4.5f);
            component.center = new Vector3(0.0f, 2.02f, 2.25f);
            // Cloned from the first glass after its setup, so it keeps that collider size and
            // center; IM is set to -2.638, the negation of the first glass's 2.638, and YJ.JB
            // turns it 180.
            BN secondGlass = new BN(UnityEngine.Object.Instantiate<GameObject>(firstGlass.TL));
            secondGlass.AM = "P2Glass";
            secondGlass.TL.transform.parent = ((ND) farSide).TL.transform.parent;
            secondGlass.IM = -2.638f;
            YJ.JB(secondGlass, 180f);
            secondGlass.XL = WTC.QB;
            // Each glass's SKE gets its own WTC value and handler, feeding EL or IL.
            firstGlass.PM<SKE>().QJ(WTC.NB, OnFirstGlassHit);
            secondGlass.PM<SKE>().QJ(WTC.PB, OnSecondGlassHit);
            // One OnOtherContact delegate is created on the first loop pass and reused for all
            // five targets, which pass false; the LB target gets OnMainContact with true.
            GGD otherContactHandler = null;
            FOD.EOD.DOD.LB.PM<KGD>().QJ(OnMainContact, true);
            foreach (OD target in (new OD[]
                {FOD.EOD.DOD.HB, FOD.EOD.DOD.SB, FOD.EOD.DOD.TB, FOD.EOD.DOD.UB, FOD.EOD.DOD.VB}))
                target.PM<JGD>()
                    .QJ(otherContactHandler ?? (otherContactHandler = OnOtherContact), false);
        }

        /// <summary>
        /// These no-op seeds are private, so subscribers can't remove them and the event fields
        /// never become null.
        /// </summary>
        private static void IgnoreFirstGlassHit()
        {
        }

        private static void IgnoreMainContact()
        {
        }

        private static void IgnoreOtherContact()
        {
        }

        private static void IgnoreSecondGlassHit()
        {
        }

        private float GetMatchClock()
        {
            // Read on each call, so the timer gets the current value of screen.BM.OB.DC.
            return this.screen.BM.OB.DC;
        }

        private void OnFirstGlassHit()
        {
            firstGlassHit.Invoke();
        }

        private void OnSecondGlassHit()
        {
            secondGlassHit.Invoke();
        }

        private void OnMainContact(EMD i, JKD n)
        {
            mainContact.Invoke();
        }

        private void OnOtherContact(EMD i, JKD n)
        {
            otherContact.Invoke();
        }
    }
}
