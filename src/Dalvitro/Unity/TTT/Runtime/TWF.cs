/*
 * Builds and animates the trophies-won dialog view that OWF drives. NS loads two textures, then
 * creates the root, panel, title, boost and reputation lines, continue button and one
 * TrophyRowView per reward, all placed from layout values precomputed in VWJ. MS fades in and
 * tweens the root toward the VWJ dialog offset. CP fades out, tweens the root to VHG.PB, then runs
 * the caller's callback. The constructor hands itself to the model as RD, which is how OWF reaches
 * CP, FQ and GQ, and FR releases what NS created, including each row and both textures.
 */
using System;

using Lanrimex.Core;

using UnityEngine;

using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// One reward line inside the dialog panel: a background mesh, a name label and a prize label,
    /// with part of the mesh re-mapped to the reward's atlas region. The static mesh, material,
    /// canvas size and atlas are shared by every row, so Initialize must run before the first
    /// constructor call; CreateRows keeps that order.
    /// </summary>
    internal sealed class TrophyRowView : IDisposable {
        static Material rowMaterial;
        static Mesh rowMesh;
        static UH rowCanvasSize;
        static MK rowAtlas;
        readonly LL background;
        readonly AI root;
        readonly YHC mainLabel;
        readonly VWJ.UWF reward;
        readonly YHC subLabel;

        public TrophyRowView(OD parent, VWJ.UWF reward, int row) {
            this.reward = reward;
            const string name = "TrophyRowView";
            OD prnt = parent;
            // Rows stack 40 units apart from y=100 in panel space, matching the 40-unit canvas
            // height: row 0 sits at 100 and row 2 at 180.
            root = new AI(name, anchor: default(MK?), position: MG.CB(new MG(18f, (float)(100 + (row * 40)))), parent: prnt);
            background = CreateBackground(root);
            mainLabel = CreateMainLabel(root, reward.EB);
            subLabel = CreateSubLabel(root, reward.FB);
            // Must follow CreateBackground, because it edits the background's mesh.
            ApplyRewardIcon();
        }

        /// <summary>
        /// rowCanvasSize and rowAtlas are assigned before CreateMesh because it reads both.
        /// </summary>
        public static void Initialize(HM lib) {
            Material mat = lib.OB;
            rowCanvasSize = new UH(796f, 40f);
            rowAtlas = ZH.UB(mat);
            rowMesh = CreateMesh();
            rowMaterial = mat;
        }

        static LL CreateBackground(OD parent) {
            const string name = "Background";
            IG pos = MG.CB(new MG(0f, 0f));
            const float zOffset = 4f;
            Material material = rowMaterial;
            Mesh mesh = rowMesh;
            UH cnvsSz = UH.CB(rowCanvasSize);
            KJ scrlng = null;
            OD prnt = parent;
            const float masterScale = 1f;
            const float localScale = 1f;
            return LL.XR(material, mesh, cnvsSz, scrlng, name, pos, zOffset, prnt, masterScale, localScale);
        }

        /// <summary>
        /// One strip of four cells, left to right at x=0, 56, 452 and 768 with widths 56, 396, 316
        /// and 14, each taking its UVs from an FVE region.
        /// </summary>
        static Mesh CreateMesh() {
            return MH.AB(
                canvasSize: UH.CB(rowCanvasSize), 
                material: rowAtlas, 
                position: MM.AB, 
                picture: new HH[][] {
                    new HH[] {
                        new HH(PG.EB(new PG(0f, 0f, 56f, 40f)), FVE.AB.IB, true), 
                        new HH(PG.EB(new PG(56f, 0f, 396f, 40f)), FVE.HB.IB, true), 
                        new HH(PG.EB(new PG(452f, 0f, 316f, 40f)), FVE.HB.IB, true), 
                        new HH(PG.EB(new PG(768f, 0f, 14f, 40f)), FVE.EB.IB, true), 
                    }, 
                });
        }

        /// <summary>
        /// Starts at x=64, just right of the 56-wide first cell; at 340 wide it ends at 404, before
        /// the prize label at x=430.
        /// </summary>
        static YHC CreateMainLabel(OD parent, string text) {
            return YHC.XR(
                "MainLabel", 
                text, 
                null, 
                LQ.JN.DB, 
                NG.BB(NG.BB(22f)), 
                parent, 
                MG.CB(new MG(64f, 19f)), 
                null, 
                5f + YHC.JU(0.1f), 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(340f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB);
        }

        /// <summary>
        /// Prize text at x=430 and 335 wide, smaller (18) than the 22-size name label and in a
        /// different LQ.JN style.
        /// </summary>
        static YHC CreateSubLabel(OD parent, string text) {
            return YHC.XR(
                "SubLabel", 
                text, 
                null, 
                LQ.JN.BB, 
                NG.BB(NG.BB(18f)), 
                parent, 
                MG.CB(new MG(430f, 20f)), 
                null, 
                5f + YHC.JU(0.1f), 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(335f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB);
        }
        #region IDisposable implementation
        /// <summary>
        /// The labels and background are released before root, their parent.
        /// </summary>
        public void Dispose() {
            UnityEngine.Object.Destroy(rowMesh);
            OCG.AB(background);
            OCG.AB(mainLabel);
            OCG.AB(subLabel);
            OCG.AB(root);
        }
        #endregion
        /// <summary>
        /// MeshFilter.mesh gives this filter its own mesh instance, so the edit does not reach
        /// rowMesh or other rows. The uv getter returns a copy of the array, which is why the
        /// edited array is assigned back; entries 0, 1, 8 and 9 take the four corners of the region
        /// from UWF.DB.
        /// </summary>
        void ApplyRewardIcon() {
            RH region = new RH(rowAtlas, reward.DB);
            Vector2[] coords = background.TL.GetComponent<MeshFilter>().mesh.uv;
            Mesh mesh = background.TL.GetComponent<MeshFilter>().mesh;

            coords[0] = region.FB;
            coords[1] = region.HB;
            coords[8] = region.EB;
            coords[9] = region.GB;

            mesh.uv = coords;
        }
    }

    /// <summary>
    /// The concrete implementation of a rewards dialog UI view.
    /// </summary>
    public sealed class TWF : KVE<OWF>, DEB, QWF, ZDB, QCB, IDisposable {
        readonly VZ audio;
        readonly RUF translations;
        readonly VWJ data;

        BPD.APD fade;
        OD root;
        CHC panel;
        /// <summary>
        /// One view per VWJ reward, built in CreateRows and released in FR.
        /// </summary>
        TrophyRowView[] rows;

        /// <summary>
        /// Loaded in NS; rowTexture feeds TrophyRowView.Initialize and iconTexture supplies the
        /// material returned by PO.
        /// </summary>
        HM rowTexture;
        HM iconTexture;

        /// <summary>
        /// Instantiates an instance of the <see cref="TWF"/> class.
        /// </summary>
        /// <param name="model">A rewards dialog model.</param>
        /// <param name="data">A <see cref="VWJ"/> object</param>
        /// <param name="audio">An <see cref="VZ"/> to play sounds.</param>
        /// <param name="t">An <see cref="RUF"/> containing translations for the view.</param>
        public TWF(OWF model, VWJ data, VZ audio, RUF t) : base(model) {
            this.data = data;
            this.audio = audio;
            translations = t;
            // Gives the model this view as RD, through which OWF later calls CP, FQ and GQ.
            model.RD = this;
            NDB(model.CG);
        }
        #region IRewardsDialog implementation
        /// <summary>
        /// Hide path; OWF.CG passes this method to KC.EB. Fades the mask out over 0.4, plays
        /// audio.DB and tweens root with easeInQuad to VHG.PB, running GQ and then the callback
        /// when the tween ends.
        /// </summary>
        public void CP(Action callback) {
            FQ();
            LDB();

            fade.CB(0f, 0.4f);
            TR.MB.FD().WB(0f);
            audio.DB();

            NJ.JB(
                root, 
                null, 
                iTween.EaseType.easeInQuad, 
                null, 
                null, 
                null, 
                .4f, 
                null, 
                (float)VHG.PB, 
                null, 
                null, 
                iTween.LoopType.none, 
                () => {
                    GQ();
                    callback.Invoke();
                }, 
                null);
        }
        #endregion
        /// <summary>
        /// Boost icon and "+n" text share data.YB with the reputation line, so both sit on one
        /// line; the text is 52 below the offset, e.g. offset 230 puts it at 282.
        /// </summary>
        void CreateBoost() {
            float vOff = data.YB;
            const string name = "BoostGraphic";
            LL graphic = LL.XR(PO(), GVE.AB, null, name, MG.CB(new MG(34f, vOff)), null, 5f, panel, 1f, MM.AB, 1f);
            graphic.FM *= .85f;
            YHC.XR(
                "BoostText", 
                data.SB, 
                null, 
                LQ.JN.DB, 
                NG.BB(NG.BB(40f)), 
                panel, 
                MG.CB(new MG(108f, vOff + 52f)), 
                null, 
                5f + YHC.JU(0.1f), 
                null, 
                Color.white, 
                null, 
                NG.BB(NG.BB(95f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB, 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(4f)));
        }

        /// <summary>
        /// Parented to root rather than panel, at a y of data.TB, e.g. 279 for three rows.
        /// </summary>
        void CreateContinueButton() {
            YHC butt = YHC.XR(
                "ContinueButton", 
                translations.CB.IB, 
                XGC.PB, 
                null, 
                NG.BB(NG.BB(72f)), 
                root, 
                MG.CB(new MG(468f, data.TB)), 
                null, 
                5f + YHC.JU(0.1f), 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(280f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB, 
                5f, 
                null, 
                null, 
                NG.BB(NG.BB(4.32f)));
            ZH.KB(butt, YE.CG);
        }

        /// <summary>
        /// Panel size comes from VWJ.VB, growing from 9 to 15 with the row count.
        /// </summary>
        CHC CreatePanel() {
            IG position = MG.CB(new MG(0f, 0f));
            const float localScale = 1f;

            return CHC.CT(
                position: position, 
                size: 23, 
                score: data.VB, 
                parent: root, 
                zOffset: localScale);
        }

        /// <summary>
        /// The graphic sits 23 below the shared offset; its text lines up with the boost text at
        /// offset + 52.
        /// </summary>
        void CreateReputation() {
            float vOff = data.YB;
            const string name = "ReputationGraphic";
            LL.XR(PO(), GVE.CB, null, name, MG.CB(new MG(215f, vOff + 23f)), null, 5f, panel, 1f, MM.AB, 1f);
            YHC.XR(
                "ReputationText", 
                data.WB, 
                null, 
                LQ.JN.DB, 
                NG.BB(NG.BB(40f)), 
                panel, 
                MG.CB(new MG(315f, vOff + 52f)), 
                null, 
                5f + YHC.JU(0.1f), 
                null, 
                Color.white, 
                null, 
                NG.BB(NG.BB(140f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB, 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(4f)));
        }

        /// <summary>
        /// Initialize runs first because every row reads the statics it sets, and panel must
        /// already exist as the rows' parent. Row i takes reward XB[i]; XB's length is the layout
        /// count chosen in VWJ.
        /// </summary>
        void CreateRows() {
            TrophyRowView.Initialize(rowTexture);
            rows = new TrophyRowView[data.XB.Length];

            for (int i = 0; i < rows.Length; i++) {
                rows[i] = new TrophyRowView(panel, data.XB[i], i);
            }
        }

        /// <summary>
        /// Title graphic and text use depth 2 rather than the 5 used elsewhere, and the text
        /// position comes from data.ZB.NB with 250 and 61.
        /// </summary>
        void CreateTitle() {
            const string name = "TitleGraphic";

            LL.XR(PO(), GVE.DB, null, name, MG.CB(new MG(130f, 28f)), null, 2f, panel, 1f, MM.AB, 1f);

            YHC.XR(
                "TitleText", 
                data.ZB.IB, 
                null, 
                LQ.JN.DB, 
                NG.BB(NG.BB(34f)), 
                panel, 
                data.ZB.NB(250, 61), 
                null, 
                2f + YHC.JU(0.1f), 
                null, 
                Color.white, 
                null, 
                NG.BB(NG.BB(544f)), 
                null, 
                GHC.GB, 
                XHC.AB, 
                ZHC.FB, 
                null, 
                null, 
                null, 
                NG.BB(NG.BB(3.4f)));
        }

        /// <summary>
        /// Material for the title, boost and reputation graphics; only valid after NS has loaded
        /// iconTexture.
        /// </summary>
        Material PO() {
            return iconTexture.OB;
        }
        #region KVE overrides
        /// <summary>
        /// Show path: fades the mask in to 0.8 and tweens root with easeOutQuad over 0.4 toward
        /// data.UB; GQ and the callback wait for the tween, while the audio and TR calls start at
        /// once.
        /// </summary>
        protected override void MS(Action callback) {
            FQ();

            fade = BPD.BB(0f, 0.4f, 0.8f, 50f, default(Action), default(Action));
            NJ.JB(
                root, 
                null, 
                iTween.EaseType.easeOutQuad, 
                null, 
                null, 
                null, 
                .4f, 
                null, 
                GG.BB(GG.BB((float)data.UB)), 
                null, 
                null, 
                iTween.LoopType.none, 
                () => {
                    GQ();
                    callback.Invoke();
                }, 
                null);
            audio.CB();
            TR.MB.GD().WB(0f);
            TR.MB.GE().WB(.5f);
        }
        /// <summary>
        /// PJ.AB applies IJ.AB to each row; the textures are released last.
        /// </summary>
        protected override void FR() {
            IJ.AB(root);
            IJ.AB(audio);
            IJ.AB(fade);
            PJ.AB<TrophyRowView>(rows, row => IJ.AB(row));
            EM.AB<HM>(rowTexture);
            EM.AB<HM>(iconTexture);
        }

        /// <summary>
        /// Textures load first because CreateRows and PO read them.
        /// </summary>
        protected override void NS() {
            rowTexture = new IM(VE.BB, WE.GB.PB, null).LB();
            iconTexture = new IM(VE.CB, WE.GB.QB, null).LB();

            // The root starts at the per-count dialog offset from VWJ, so fewer rows make a
            // shorter dialog that sits lower.
            root = new AI("TrophiesWonDialog", null, EG.CB(new EG(66f, data.UB)), null, null, 51f);
            // Title, boost, reputation and rows all parent to panel, so it is built before them.
            panel = CreatePanel();
            CreateTitle();
            CreateBoost();
            CreateReputation();
            CreateContinueButton();
            CreateRows();

            audio.EB(panel, YE.YJ);
            root.MM = -panel.CN.CB;
        }
        #endregion
    }
}
