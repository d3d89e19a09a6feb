/*
 * Builds and drives a skin-picker panel. It shows a grid of tiles filled from the model's current
 * page of skin indices, a name label and preview holder for the chosen skin, and a page arrow with
 * a page counter. Three buttons all report their clicks to the controller. The constructor
 * attaches this view to the controller and hands it the model's current skin. Page changes go
 * through the model and then refill the existing tiles in timed batches, without recreating them.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT;
    using Dalvitro.Unity.TTT.Multiplayer;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;

    public sealed class LOF : HOF
    {
        /// <summary>
        /// The same list instance the model returns. Tiles carry ushort indices into it, and
        /// FillTiles checks those indices against its Count.
        /// </summary>
        private readonly List<OSF> skins;
        private readonly LFF controller;
        protected readonly QUF config;
        protected readonly MOF model;
        private LSF skinHolder;
        private YHC skinNameLabel;
        private HM tileMaterial;
        /// <summary>
        /// Created in NC and used by QC, so NC has to run before QC.
        /// </summary>
        private BPD.APD fade;
        private LL skinButton;
        private YHC pageLabel;
        private LL pageArrow;
        private HM arrowMaterial;
        private CHC panel;
        /// <summary>
        /// Updated by RC and ShowSkinName; JC re-shows whichever skin is stored here.
        /// </summary>
        private OSF selectedSkin;
        /// <summary>
        /// Filled once in CreateTiles in column-major order, so each run of NB consecutive tiles
        /// forms one column; FillTiles refills them in exactly those runs.
        /// </summary>
        private List<PFF> tiles;
        private YHC secondaryButton;
        private YHC primaryButton;
        private readonly AHB dialogFactory;

        public LOF(MOF model, LFF controller, QUF config)
        {
            this.model = model;
            this.controller = controller;
            this.config = config;
            this.dialogFactory = MD.DB<AHB>();
            this.skins = model.get_KB();
            this.selectedSkin = model.get_OB();
            controller.IB = this;
            controller.KB(this.selectedSkin);
        }

        public void NC()
        {
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            // NC calls ZC.WC.HB and creates the fade; QC later fades it with CB and chains
            // ZC.WC.IB after a one-step KC delay.
            this.fade = BPD.BB(0f, 0.4f, 0.8f, 20f, null, null);
        }

        public void FC(OD parent, HM material)
        {
            CHC skinPanel = JVF.LB(parent, 0.3f, false, 23, 13, 2f, MG.CB(new MG(40f, 111f)), "Skin");
            this.panel = skinPanel;
            // IC runs last and reads skinButton, primaryButton and secondaryButton, so GC has to
            // run before FC.
            this.CreateTiles();
            this.CreateSkinLabel();
            this.CreatePagination();
            this.IC();
        }

        public void GC(OD parent, HM material, IG offset)
        {
            // All three buttons use the same offset, and every click goes to controller.JB.
            // Primary and secondary differ only in XGC.QB versus XGC.PB, and primaryButton gets
            // RM(0f) at once, matching IC.
            this.skinButton = LL.XR(material.OB, YQ.UB, null, "Skin", IG.MB(offset, MG.CB(new MG(20f, 9f))), null, 2f, parent, 1f, MM.AB, 1f);
            this.primaryButton = YHC.XR(this.config.get_JB().get_IB(), this.config.get_JB().get_IB(), XGC.QB, null, NG.BB(NG.BB(52f)), parent, IG.MB(offset, MG.CB(new MG(100f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(170f)), null, GHC.GB, XHC.AB, ZHC.FB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
            this.secondaryButton = YHC.XR(this.config.get_JB().get_IB(), this.config.get_JB().get_IB(), XGC.PB, null, NG.BB(NG.BB(52f)), parent, IG.MB(offset, MG.CB(new MG(100f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(170f)), null, GHC.GB, XHC.AB, ZHC.FB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
            this.primaryButton.RM(0f);
            ZH.JB(this.skinButton, new Action(this.controller.JB));
            ZH.JB(this.primaryButton, new Action(this.controller.JB));
            ZH.JB(this.secondaryButton, new Action(this.controller.JB));
        }

        public DCB MC(OSF skin)
        {
            // MC and OC both build offer UI for a skin from the model's offer value. OC also
            // passes the offer text, the config and OL.AB.
            return this.dialogFactory.CreatePointOfSaleOfferDialog(21f, this.model.get_JB(), skin.get_JB(), null);
        }

        public ECB OC(OSF skin)
        {
            return new JFF(21f, this.model.get_JB(), this.model.get_MB(), this.config, skin, OL.AB);
        }

        public void IC()
        {
            // IC and JC mirror each other: IC applies RM to primary and panel and SM to secondary,
            // JC does the reverse and re-shows selectedSkin. Both reset the skin button icon to
            // YQ.UB.
            this.skinButton.HS = YQ.UB;
            this.primaryButton.RM(0f);
            this.secondaryButton.SM(0f);
            this.panel.RM(0f);
        }

        public void HC()
        {
        }

        public void KC()
        {
            // Needs FC to have run, because tiles stays null until CreateTiles. The controller is
            // disposed here along with this view's own objects.
            IJ.AB(this.skinHolder);
            IJ.AB(this.panel);
            EM.AB(this.tileMaterial);
            EM.AB(this.arrowMaterial);
            this.tiles.ForEach(new Action<PFF>(LOF.DisposeTile));
            this.controller.Dispose();
        }

        public void JC()
        {
            this.skinButton.HS = YQ.UB;
            this.primaryButton.SM(0f);
            this.secondaryButton.RM(0f);
            this.panel.SM(0f);
            this.SC(this.selectedSkin);
        }

        public void PC()
        {
            TR.MB.VD().WB(0f);
        }

        public void QC()
        {
            this.fade.CB(0.3f, 0.4f);
            Dalvitro.Unity.TTT.Runtime.KC.CB(1f).GB(new Action(Dalvitro.Unity.TTT.Runtime.ZC.WC.IB)).FB(null);
        }

        public void RC(OSF skin)
        {
            this.selectedSkin = skin;
            // The two tile steps are queued after a KC delay of 1f, so the matching tile gets JB
            // first and IB in the next step. Matching compares tile.GB with the skin's IB. If the
            // skin is not on the current page, no tile matches and only selectedSkin changes.
            Dalvitro.Unity.TTT.Runtime.KC.CB(1f).GB(new Action(() => this.PrepareTileSelection(skin))).GB(new Action(() => this.CompleteTileSelection(skin))).FB(null);
        }

        public void SC(OSF skin)
        {
            this.ShowSkinName(skin);
            // The holder is keyed by the skin's IB, the same id the tiles match on.
            this.skinHolder.ACB(skin.get_IB());
        }

        public void LC()
        {
            OOD.KB(this.config.get_IB().get_IB(), null);
        }

        private void CreateSkinLabel()
        {
            this.skinNameLabel = YHC.XR("bat name", string.Empty, null, LQ.JN.DB, NG.BB(NG.BB(25f)), this.panel, MG.CB(new MG(110f, 323f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(160f)), null, GHC.HB, XHC.BB, ZHC.AB, null, null, null, NG.BB(NG.BB(2.4f)), null, null, 1f, null, null, null, false);
            // The preview is scaled to 0.8 in x and y.
            this.skinHolder = new LSF(MSF.EB(null), "BatSkinHolder", MG.CB(new MG(29f, 70f)), this.panel, 0f) { FM = new Vector3(0.8f, 0.8f, 1f) };
        }

        private void CreatePagination()
        {
            this.arrowMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.ID, null).LB();
            // The arrow's icon comes from model.RB, which differs on the last page.
            this.pageArrow = JVF.FB(this.panel, this.arrowMaterial.OB, this.model.RB(), MG.CB(new MG(725f, 148f)), null, new Vector3(), 2f, 1f, "arrow", MM.AB);
            this.pageLabel = YHC.XR("pagination", this.model.SB(), null, LQ.JN.DB, NG.BB(NG.BB(26f)), this.panel, MG.CB(new MG(760f, 232f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(82f)), null, GHC.HB, XHC.BB, ZHC.FB, null, null, null, NG.BB(NG.BB(2.6f)), null, null, null, null, null, null, false);
            ZH.JB(this.pageArrow, new Action(this.OnPageArrowClicked));
        }

        private void CreateTiles()
        {
            this.tileMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.ID, null).LB();
            this.tiles = new List<PFF>();
            int index = 0;
            // On page 1 these are 0..23, consumed in order by the nested loops column by column.
            IList<ushort> pageIndices = this.model.PB();
            for (int column = 0; column < this.model.get_LB(); column++)
            {
                for (int row = 0; row < this.model.get_NB(); row++)
                {
                    // Position is (225 + 82*column, 45 + 82*row); for example, column 2, row 3
                    // lands at (389, 291). A click on a tile reports its skin to controller.HB.
                    this.tiles.Add(new PFF(this.panel, this.tileMaterial, this.skins[pageIndices[index++]], new MG((float) (225 + (column * 82)), (float) (45 + (row * 82))), new Action<OSF>(this.controller.HB)));
                }
            }
        }

        private void CompleteTileSelection(OSF skin)
        {
            foreach (PFF tile in this.tiles)
            {
                // Only the first tile with the matching id is selected.
                if (tile.GB == skin.get_IB())
                {
                    tile.IB();
                    break;
                }
            }
        }

        private void OnPageArrowClicked()
        {
            // ZC.WC.HB runs here, and ZC.WC.IB is chained after FillTiles reports done.
            TR.MB.HC().WB(0f);
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            // The arrow and label are read after TB so they show the new page.
            this.model.TB();
            this.pageArrow.HS = this.model.RB();
            this.pageLabel.DU = this.model.SB();
            IList<ushort> pageList = this.model.PB();
            foreach (PFF tile in this.tiles)
            {
                // Every tile gets HB before the staggered refill starts.
                tile.HB();
            }
            Dalvitro.Unity.TTT.Runtime.KC.EB(delegate (Action done) {
                // Starts with the first NB tiles, one column, and the chain moves on only when
                // FillTiles calls done.
                OJ.AB(this.FillTiles(pageList, 0, this.model.get_NB(), done));
            }).GB(new Action(Dalvitro.Unity.TTT.Runtime.ZC.WC.IB)).FB(null);
        }

        private IEnumerator FillTiles(IList<ushort> pageIndices, int start, int end, Action done)
        {
            while (true)
            {
                // Each pass fills tiles [start, end) from the same positions in pageIndices. A 6x4
                // grid takes 6 passes of 4 tiles with five 0.025-second waits between them.
                int count = this.tiles.Count;
                int index = start;
                for (int j = start; j < end; j++)
                {
                    this.tiles[j].GB = pageIndices[index++];
                    // Indices past the end of skins have no skin, so the tile gets the raw index
                    // through the ushort overload of KB. Page 2 holds indices 24..47 while the
                    // model has 37 or 38 skins, so its last tiles take this branch.
                    if (this.tiles[j].GB < this.skins.Count)
                    {
                        this.tiles[j].KB(this.skins[this.tiles[j].GB]);
                    }
                    else
                    {
                        this.tiles[j].KB(this.tiles[j].GB);
                    }
                }
                // This holds after the batch ending at tile 24, so done runs once and the
                // coroutine stops.
                if (end >= count)
                {
                    done();
                    yield break;
                }
                yield return new WaitForSeconds(0.025f);
                start += this.model.get_NB();
                end += this.model.get_NB();
            }
        }

        private void ShowSkinName(OSF skin)
        {
            // Also overwrites selectedSkin, so SC changes the stored selection too.
            this.selectedSkin = skin;
            this.skinNameLabel.DU = this.selectedSkin.get_KB();
            this.skinNameLabel.ST = LQ.JN.DB;
            this.skinNameLabel.TT = (float) NG.BB(NG.BB(25f));
        }

        private void PrepareTileSelection(OSF skin)
        {
            foreach (PFF tile in this.tiles)
            {
                if (tile.GB == skin.get_IB())
                {
                    // Only the first matching tile gets JB.
                    tile.JB();
                    break;
                }
            }
        }

        private static void DisposeTile(PFF tile)
        {
            IJ.AB(tile);
        }
    }
}
