/*
 * Presents match events for LGF: it builds forfeit, lost-connection and match-results popups from
 * the multiplayer widget set, and sets GX and JX from the pose values of the IGF passed to the
 * constructor. Popups and fades made here are registered with IJ.BB(..., this). Several paths call
 * HideEffects first and PostOverlayEvent, which raises a KFE through YO, before a popup is shown.
 * The KJ event has no store of its own: handlers go straight to overlay.JB.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HGF : EN
    {
        private readonly SFB screen;
        private readonly DHB multiplayerWidgets;
        private readonly DWF texts;
        private readonly IGF cameraPose;
        private MDD overlay;
        private BPD.APD fade;

        /// <summary>
        /// i goes only to the base class; the Multiplayer widget set is read from MD once here, not
        /// on each call.
        /// </summary>
        public HGF(RC i, SFB n, IGF o, DWF p) : base(i)
        {
            this.screen = n;
            cameraPose = o;
            texts = p;
            multiplayerWidgets = MD.DB<AHB>().Multiplayer;
        }

        /// <summary>
        /// Handlers are added to and removed from overlay.JB directly, so overlay must hold an
        /// object whenever KJ is subscribed or unsubscribed.
        /// </summary>
        public event Action<int> KJ
        {
            add
            {
                overlay.JB += value;
            }
            remove
            {
                overlay.JB -= value;
            }
        }
        public DIC TN { get; private set; }
        public UPD GX { get; private set; }
        public MJE HX { get; private set; }
        public HGB IX { private set; get; }
        public OD JX { get; private set; }

        /// <summary>
        /// When o.MB.RB equals YHB.HB the UGF results object is built, otherwise WGF's is cast to
        /// RFB; both use texts.MatchResults. The forfeit splash made from n is then passed to
        /// ShowMatchResults.
        /// </summary>
        public UGB LL(PHB i, string n, OEB o, OEB p, Action q, Action r, Action s)
        {
            MGB t = multiplayerWidgets.CreateForfeitSplash(n);
            RFB u = o.MB.RB == YHB.HB
                ? UGF.HB(texts.MatchResults)
                : (RFB) WGF.HB(texts.MatchResults);
            return ShowMatchResults(i, o, p, u, q, r, s, t);
        }

        public void ML(Action i, Action j)
        {
            HideEffects();
            // IX is replaced by the new confirmation popup, and QO is set on it before TO is
            // called.
            IX = IJ.BB(multiplayerWidgets.CreateForfeitConfirm(i, j, true), this);
            IX.QO = 80;
            ((QCB) IX).TO(null);
        }

        public void XK(OFB i, Action j)
        {
            HideEffects();
            PostOverlayEvent();
            // The IX popup is released before the lost-connection popup is built; the chain
            // started from its SO then calls KX with the default values and RO on that popup.
            IJ.AB(IX);
            LGB popup = multiplayerWidgets.CreateLostConnection(true, i, j);
            KC.EB(((QCB) popup).SO)
                .GB(() =>
                {
                    KX(0.9f, 0);
                    ((QCB) popup).RO(null);
                })
                .FB(null);
            IJ.BB(popup, this);
        }

        public void AL(QGB i, Action j)
        {
            // Disposal of i is handed to i.CP; the two NJ.JB calls then take JX to cameraPose.FB
            // and GX to cameraPose.DB with the same ease and 3f, and only the second gets j.
            i.CP(i.Dispose);

            NJ.JB(JX, null, iTween.EaseType.easeInOutQuad, null, null, cameraPose.FB, 3f,
                null, null, null, null, iTween.LoopType.none, null, null);

            NJ.JB(GX, null, iTween.EaseType.easeInOutQuad, null, null, cameraPose.DB, 3f,
                null, null, null, null, iTween.LoopType.none, j, null);

            // JN is set right after the tweens start, not from j.
            this.GX.JN = cameraPose.EB;
        }

        public void KX(float i = 0.9f, float j = 0)
        {
            // The fade field only keeps the latest BPD; the defaults 0.9 and 0 match what the
            // other callers pass.
            fade = BPD.BB(0, 0.4f, i, j);
            IJ.BB(fade, this);
        }

        public void BL(Action i)
        {
            OQD.LB();
            // After PauseBeforeReset, the next step raises ETB and sets JX and GX straight to the
            // same cameraPose values that AL tweens toward, then calls i.
            KC.EB(PauseBeforeReset)
                .GB(j =>
                {
                    this.YO(new ETB());
                    this.JX.CM = cameraPose.FB;
                    GX.CM = cameraPose.DB;
                    this.GX.JN = cameraPose.EB;
                    i.Invoke();
                })
                .FB(null);
        }

        public void RL()
        {
            HX?.FB();
        }

        /// <summary>
        /// TN is taken from ZHD.BC(i) before the optional ZHD.VC call; here GX and JX take their
        /// values from i (TC, UC through ZJ.KB, ID) rather than from cameraPose, and k goes to
        /// BJ.AB(0.1f).BB.
        /// </summary>
        public void CL(NGD i, bool j, Action k)
        {
            TN = ZHD.BC(i);
            if (j)
                ZHD.VC();
            OQD.LB();
            IJ.BB(new NMB(i.BD), this);
            GX.CM = i.TC;
            GX.EM = Dalvitro.Unity.TTT.Runtime.ZJ.KB(i.UC);
            JX.CM = i.ID;
            BJ.AB(0.1f).BB(k);
        }

        public WB DL(QGB i, Action j)
        {
            YO(new ETB());
            VB k = KC.EB(((QCB) i).SO);

            // The chain built on i's SO runs PauseBeforeSplash, 0.3f, i's RO, 4, then j; ETB is
            // raised before it is built.
            return k.GB(PauseBeforeSplash)
                .HB(0.3f)
                .GB(((QCB) i).RO)
                .HB(4)
                .GB(j)
                .FB(null);
        }

        public void LX()
        {
            // No null check here, unlike RL, so HX must be set.
            HX.EB();
        }

        public void WL(Action i)
        {
            overlay.LB();
            overlay.KB(i);
        }

        public void XL()
        {
            // XL does nothing when there is no overlay, while WL and KJ need one.
            if (overlay == null)
                return;
            overlay.LB();
        }

        private void PostOverlayEvent()
        {
            this.YO(new KFE());
        }

        private void HideEffects()
        {
            ZC.WC.HB();
        }

        private UGB ShowMatchResults(PHB match, OEB first, OEB second, RFB results, Action onFirst, Action onSecond,
            Action onThird, MGB forfeitSplash)
        {
            // The results splash is built first and the forfeit splash gets SO(null) at once; the
            // chain then raises KFE and passes its next step to the forfeit RO, then with 0.5f
            // gaps calls the results SO and the forfeit CP, and after 0.1f adds a fade, calls the
            // results RO and disposes the forfeit splash.
            UGB splash = multiplayerWidgets.CreateMatchResults(match, first, second, results, onFirst, onSecond, onThird);
            forfeitSplash.SO(null);
            KC.CB(0.1f)
                .GB(next =>
                {
                    PostOverlayEvent();
                    forfeitSplash.RO(next);
                })
                .HB(0.5f)
                .GB(splash.SO)
                .HB(0.5f)
                .GB(forfeitSplash.CP)
                .HB(0.1f)
                .GB(() =>
                {
                    KX(0.9f, 0);
                    ((QCB) splash).RO(null);
                })
                .GB(forfeitSplash.Dispose)
                .FB(null);
            return splash;
        }

        private void StartExitTransition()
        {
            HideEffects();
            // The same TND.AB call with UTC.OB and 1.1f is made by LGF.YL with its own callback.
            TND.AB(UTC.OB, () => this.YO(new KGE()), 1.1f);
        }

        /// <summary>
        /// Both pause helpers make the same DPD.JB(0.5f) call; they differ only in the chains that
        /// use them.
        /// </summary>
        private static void PauseBeforeReset()
        {
            DPD.JB(0.5f);
        }

        private static void PauseBeforeSplash()
        {
            DPD.JB(0.5f);
        }
    }
}
