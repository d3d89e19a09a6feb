/*
 * Builds and runs a dialog that lists the trophies a player has just won and totals what they
 * earn. REF takes trophy ids, looks each one up in the catalogue from KAC.FB(), sorts the matches
 * and keeps at most six as QEF rows. While doing so it adds up the trophy and reputation rewards
 * over every match and picks layout positions from the number of rows shown. PEF reads that model
 * to build the panel, title, boost and reputation lines, continue button and one TrophyRowView per
 * row, and animates the dialog in and out. TrophyRowView draws each row from a mesh and material
 * shared by every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;
using UnityEngine;
using Material = UnityEngine.Material;

namespace A
{
    public sealed class REF
    {
        private string trophyIncomingLabelText;
        private float continueButtonY;
        private float dialogY;
        private int panelHeight;
        private string reputationIncomingLabelText;
        private QEF[] trophiesWon;
        private float summaryRowY;
        private GEF title;

        /// <summary>
        /// Totals and layout are computed once here, and every property has a private setter, so
        /// the model cannot change after it is built. The trophy and reputation totals come from
        /// every matched id, even ones past the six rows that are shown.
        /// </summary>
        public REF(int[] trophyIds, SCF texts)
        {
            int shown = trophyIds.Length.Cap(6);
            int trophies = 0;
            int reputation = 0;
            XB = CreateTrophies(trophyIds, shown, ref trophies, ref reputation);
            // The text is a plus sign and the summed reward, so a total of 5 gives "+5".
            SB = "+" + trophies;
            WB = "+" + reputation;
            // The four layout lookups below share one key. For shown = 3 they give a continue
            // button Y of 234, a dialog Y of 90, a panel height of 11 and a summary row Y of 230.
            TB = GetContinueButtonY(shown);
            UB = GetDialogY(shown);
            VB = GetPanelHeight(shown);
            YB = GetSummaryRowY(shown);
            ZB = GetTitle(shown, texts);
        }

        public string SB
        {
            get { return trophyIncomingLabelText; }
            private set { trophyIncomingLabelText = value; }
        }

        public float TB
        {
            get { return continueButtonY; }
            private set { continueButtonY = value; }
        }

        public float UB
        {
            get { return dialogY; }
            private set { dialogY = value; }
        }

        public int VB
        {
            get { return panelHeight; }
            private set { panelHeight = value; }
        }

        public string WB
        {
            get { return reputationIncomingLabelText; }
            private set { reputationIncomingLabelText = value; }
        }

        public QEF[] XB
        {
            get { return trophiesWon; }
            private set { trophiesWon = value; }
        }

        public float YB
        {
            get { return summaryRowY; }
            private set { summaryRowY = value; }
        }

        public GEF ZB
        {
            get { return title; }
            private set { title = value; }
        }

        private static IEnumerable<TZB> FindTrophies(ICollection<int> ids)
        {
            // The array is sized to the id count; ids with no catalogue match leave null entries
            // at the end, and only the filled entries are returned.
            TZB[] found = new TZB[ids.Count];
            int count = 0;

            // The outer loop walks the catalogue, so results come out in catalogue order, not the
            // order of the ids. SortTrophies sets the final order afterwards.
            foreach (TZB trophy in KAC.FB())
            {
                foreach (int id in ids)
                {
                    if (trophy.IB == id)
                    {
                        found[count++] = trophy;
                    }
                }
            }

            return found.Take(count);
        }

        private static float GetContinueButtonY(int shown)
        {
            // Values 1 to 5 each have their own entry. Any other value, including 0 and 6, falls
            // to the default, which is the tallest layout.
            switch (shown)
            {
                case 1:
                    return 167;

                case 2:
                    return 203;

                case 3:
                    return 234;

                case 4:
                    return 272;

                case 5:
                    return 326;

                default:
                    return 362;
            }
        }

        private static float GetDialogY(int shown)
        {
            // Fewer rows place the dialog lower: Y is 130 for one row and 30 for the default case.
            // This offsets the extra panel height.
            switch (shown)
            {
                case 1:
                    return 130;

                case 2:
                    return 100;

                case 3:
                    return 90;

                case 4:
                    return 80;

                case 5:
                    return 70;

                default:
                    return 30;
            }
        }

        private static int GetPanelHeight(int shown)
        {
            switch (shown)
            {
                case 1:
                    return 9;

                case 2:
                    return 10;

                case 3:
                    return 11;

                case 4:
                    return 12;

                case 5:
                    return 14;

                default:
                    return 15;
            }
        }

        private static float GetSummaryRowY(int shown)
        {
            switch (shown)
            {
                case 1:
                    return 160;

                case 2:
                    return 196;

                case 3:
                    return 230;

                case 4:
                    return 267;

                case 5:
                    return 320;

                default:
                    return 355;
            }
        }

        private static GEF GetTitle(int shown, SCF texts)
        {
            // A single trophy uses a fixed title from texts.BB. Any other count builds the title
            // from texts.AB with the count passed in.
            switch (shown)
            {
                case 1:
                    return texts.BB;

                default:
                    return texts.AB.MB(shown);
            }
        }

        private static QEF[] CreateTrophies(int[] ids, int shown, ref int trophies, ref int reputation)
        {
            // One VFB is created per call, and its AB converts each trophy's HB type into the
            // trophy reward that is added to the total.
            VFB rewards = new VFB();
            IEnumerable<TZB> found = FindTrophies(ids);
            TZB[] sorted = SortTrophies(found);
            // Sized to the capped count of found trophies, while the loop runs over every sorted
            // trophy; only the first six get a row.
            QEF[] result = new QEF[Math.Min(shown, sorted.Length)];

            for (int i = 0; i < sorted.Length; i++)
            {
                TZB trophy = sorted[i];
                trophies += rewards.AB(trophy.HB);
                reputation += trophy.LB;

                if (i < shown)
                {
                    result[i] = new QEF(trophy.HB, trophy.KB, trophy.NB);
                }
            }

            return result;
        }

        private static TZB[] SortTrophies(IEnumerable<TZB> trophies)
        {
            // Trophies with JB set sort first, because the key "1" orders above "0" in descending
            // order.
            IOrderedEnumerable<TZB> ordered = trophies.OrderByDescending(trophy => trophy.JB ? "1" : "0");

            // The secondary key is the type number turned into a string, so the order is by text,
            // not by number. For example, types 10 and 2 sort as "10" then "2".
            return ordered.ThenBy(trophy => ((int)trophy.HB).ToString()).ToArray();
        }

        public sealed class QEF
        {
            private readonly BRC trophyType;
            private string name;
            private string message;

            public QEF(BRC type, string name, string message)
            {
                trophyType = type;
                EB = name;
                FB = message;
            }

            public Rect DB
            {
                get
                {
                    // BRC.AB and any value not listed here both use the ZDF.BB rect. BB and CB
                    // each have their own rect.
                    switch (trophyType)
                    {
                        case BRC.AB:
                            return ZDF.BB.IB;

                        case BRC.BB:
                            return ZDF.GB.IB;

                        case BRC.CB:
                            return ZDF.DB.IB;

                        default:
                            return ZDF.BB.IB;
                    }
                }
            }

            public string EB
            {
                get { return name; }
                private set { name = value; }
            }

            public string FB
            {
                get { return message; }
                private set { message = value; }
            }
        }
    }

    internal sealed class TrophyRowView : IDisposable
    {
        private static Material material;
        private static Mesh mesh;
        private static EI rowSize;
        private static YK textureSize;
        private readonly YL background;
        private readonly KI root;
        private readonly VD mainLabel;
        private readonly REF.QEF trophy;
        private readonly VD subLabel;

        /// <summary>
        /// Rows stack 40 units apart, which matches the 40 unit height of rowSize. Index 0 sits at
        /// Y 100 and index 2 at Y 180.
        /// </summary>
        public TrophyRowView(QD parent, REF.QEF trophy, int index)
        {
            this.trophy = trophy;

            root = new KI
            (
                "TrophyRowView",
                null,
                UG.CB(new UG(18, 100 + index * 40)),
                parent,
                null,
                0
            );

            background = CreateBackground(root);
            mainLabel = CreateMainLabel(root, trophy.EB);
            subLabel = CreateSubLabel(root, trophy.FB);
            ApplyIcon();
        }

        /// <summary>
        /// Fills the static material, mesh, row size and texture size that every row's background
        /// reads. It has to run before any row is constructed, which is why CreateTrophyRows calls
        /// it first.
        /// </summary>
        public static void Initialize(SM atlas)
        {
            Material atlasMaterial = atlas.VB;
            rowSize = new EI(796, 40);
            textureSize = JI.UB(atlasMaterial);
            mesh = CreateMesh();
            material = atlasMaterial;
        }

        private static YL CreateBackground(QD parent)
        {
            return YL.LR(
                material,
                mesh,
                EI.CB(rowSize),
                null,
                "Background",
                UG.CB(new UG(0, 0)),
                4,
                parent,
                1,
                1);
        }

        private static Mesh CreateMesh()
        {
            YK size = EI.CB(rowSize);
            // The four segments sit side by side from X 0 to 782 and share the full 40 unit
            // height. Each one takes its texture rect from a different ZDF entry, with the middle
            // two sharing ZDF.HB.
            RH[] segments = new RH[4];

            segments[0] = new RH
            (
                XG.EB(new XG(0, 0, 56, 40)),
                ZDF.AB.IB,
                true
            );

            segments[1] = new RH
            (
                XG.EB(new XG(56, 0, 396, 40)),
                ZDF.HB.IB,
                true
            );

            segments[2] = new RH
            (
                XG.EB(new XG(452, 0, 316, 40)),
                ZDF.HB.IB,
                true
            );

            segments[3] = new RH
            (
                XG.EB(new XG(768, 0, 14, 40)),
                ZDF.EB.IB,
                true
            );

            return WH.AB(size, textureSize, default(YM), new RH[][] { segments });
        }

        private static VD CreateMainLabel(QD parent, string text)
        {
            return VD.LR(
                "MainLabel",
                text,
                XQ.AO.OC,
                null,
                parent,
                UG.CB(new UG(64, 6)),
                5,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                16.5f);
        }

        private static VD CreateSubLabel(QD parent, string text)
        {
            return VD.LR(
                "SubLabel",
                text,
                XQ.AO.KC,
                null,
                parent,
                UG.CB(new UG(430, 8)),
                5,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                15);
        }

        /// <summary>
        /// Releases the background and both labels first, then the root they are parented to.
        /// </summary>
        public void Dispose()
        {
            UnityEngine.Object.Destroy(mesh);
            background.DisposeIfNotNull();
            mainLabel.DisposeIfNotNull();
            subLabel.DisposeIfNotNull();
            root.DisposeIfNotNull();
        }

        private void ApplyIcon()
        {
            // In Unity, mesh.uv returns a copy of the array, which is why the edited array is
            // written back to the mesh at the end. MeshFilter.mesh gives this filter its own mesh
            // instance, so changing it leaves the shared static mesh untouched.
            Vector2[] uv = ((SD)background).LL.GetComponent<MeshFilter>().mesh.uv;
            Mesh backgroundMesh = ((SD)background).LL.GetComponent<MeshFilter>().mesh;
            // Four uv entries are replaced with corners of a BI built from the atlas texture size
            // and the trophy's DB rect. This lets the row show the texture that matches its trophy
            // type.
            BI bounds = new BI(textureSize, trophy.DB);
            uv[0] = bounds.FB;
            uv[1] = bounds.HB;
            uv[8] = bounds.EB;
            uv[9] = bounds.GB;
            backgroundMesh.uv = uv;
        }
    }

    public sealed class PEF : APE<LEF>, NEF, OEF, LW, DW, IDisposable
    {
        private readonly OT overlay;
        private readonly REF model;
        private EMD.DMD fade;
        private QD root;
        private EZB panel;
        private TrophyRowView[] rows;
        private SM rowAtlas;
        private SM dialogAtlas;

        /// <summary>
        /// Registers itself on the view through YC before calling JP with the view's EG.
        /// </summary>
        public PEF(LEF view, REF model, OT overlay) : base(view)
        {
            this.model = model;
            this.overlay = overlay;
            view.YC = this;
            JP(view.EG);
        }

        /// <summary>
        /// Starts a 0.4 second fade from the fade that DK creates, so DK has to run before this. It
        /// then tweens the root out over 0.4 seconds with ease-in and calls onComplete when the
        /// tween ends.
        /// </summary>
        public void BJ(Action onComplete)
        {
            HP();
            fade.CB(0, 0.4f);
            ES.MB.FD().WB(0);
            overlay.DB();

            ZJ.JB(
                root,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.4f,
                null,
                WNF.NB,
                null,
                null,
                iTween.LoopType.none,
                onComplete,
                null);
        }

        private void CreateBoost()
        {
            float y = model.YB;

            YL graphic = YL.LR(
                dialogAtlas.VB,
                AEF.AB,
                null,
                "BoostGraphic",
                UG.CB(new UG(34, y)),
                null,
                5,
                panel,
                1,
                default(YM),
                1);

            // Shrinks the boost graphic to 85 percent of the size LR gave it.
            graphic.YL *= 0.85f;

            // The boost line shows model.SB, the "+N" trophy total, placed 28 units below the
            // shared summary row Y.
            VD.LR(
                "BoostText",
                model.SB,
                XQ.AO.QB(0.5f, null),
                Color.white,
                panel,
                UG.CB(new UG(108, y + 28)),
                5,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                5);
        }

        private void CreateContinueButton()
        {
            RND button = RND.LR(
                "ContinueButton",
                "continue",
                XQ.AO.WN.HD,
                UG.CB(new UG(468, model.TB)),
                root,
                5,
                1,
                default(YM));

            // Links the continue button to QC.EG, the same value the constructor passes to JP.
            JI.KB(button, QC.EG);
        }

        private EZB CreatePanel()
        {
            return EZB.ZS(
                UG.CB(new UG(0, 0)),
                23,
                model.VB,
                root, null, 1);
        }

        /// <summary>
        /// Shares the summary row Y with the boost line, placed to its right. The graphic is at X
        /// 215 and Y + 23, and the text is at X 315 and Y + 28.
        /// </summary>
        private void CreateReputation()
        {
            float y = model.YB;

            YL.LR(
                dialogAtlas.VB,
                AEF.CB,
                null,
                "ReputationGraphic",
                UG.CB(new UG(215, y + 23)),
                null,
                5,
                panel,
                1,
                default(YM),
                1);

            VD.LR(
                "ReputationText",
                model.WB,
                XQ.AO.QB(0.5f, null),
                Color.white,
                panel,
                UG.CB(new UG(315, y + 28)),
                5,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                5);
        }

        private void CreateTrophyRows()
        {
            TrophyRowView.Initialize(rowAtlas);
            // One row is made for each kept trophy, which is at most six, because REF trims XB to
            // the shown count.
            rows = new TrophyRowView[model.XB.Length];

            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = new TrophyRowView(panel, model.XB[i], i);
            }
        }

        private void CreateTitle()
        {
            YL.LR(
                dialogAtlas.VB,
                AEF.DB,
                null,
                "TitleGraphic",
                UG.CB(new UG(130, 28)),
                null,
                2,
                panel,
                1,
                default(YM),
                1);

            VD.LR(
                "TitleText",
                model.ZB.LB,
                XQ.AO.OB(0.5f, null),
                Color.white,
                panel,
                model.ZB.PB(250, 40),
                2,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Left,
                15);
        }

        protected override void DK(Action a)
        {
            // The fade is created here and used again by BJ when the dialog closes.
            fade = EMD.BB(0, 0.4f, 0.8f, 50);

            // Tweens the root over 0.4 seconds with ease-out to a target built from model.UB. That
            // is the same dialog Y that FK uses to place the root.
            ZJ.JB(
                root,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                0.4f,
                null,
                OG.BB(OG.BB(model.UB)),
                null,
                null,
                iTween.LoopType.none,
                a,
                null);

            overlay.CB();
            ES.MB.GD().WB(0);
            ES.MB.GE().WB(0.5f);
        }

        protected override void EK()
        {
            UJ.AB(root);
            UJ.AB(overlay);
            UJ.AB(fade);
            BK.AB(rows, DisposeRow);
            PM.AB(rowAtlas);
            PM.AB(dialogAtlas);
        }

        /// <summary>
        /// Both atlases are loaded first, because the Create methods below read their materials.
        /// The panel is created next, because the title, boost, reputation and row pieces are
        /// parented to it.
        /// </summary>
        protected override void FK()
        {
            rowAtlas = new TM(OC.BB, PC.HB.NB, null).RB();
            dialogAtlas = new TM(OC.CB, PC.HB.OB, null).RB();

            root = new KI
            (
                "TrophiesWonDialog",
                null,
                MG.CB(new MG(66, model.UB)),
                null,
                null,
                51
            );

            panel = CreatePanel();
            CreateTitle();
            CreateBoost();
            CreateReputation();
            CreateContinueButton();
            CreateTrophyRows();
            overlay.EB(panel, QC.OH);
            // Sets the root's FM to the negated UM.CB of the panel. This can only happen once the
            // panel and all of its contents exist.
            root.FM = -((KI)panel).UM.CB;
        }

        private static void DisposeRow(TrophyRowView row)
        {
            UJ.AB(row);
        }
    }
}
