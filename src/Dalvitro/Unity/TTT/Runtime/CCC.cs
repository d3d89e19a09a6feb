/*
 * Builds and animates a details panel under a parent node. The constructor prepares a header from
 * four DCC values, NB creates the root, background, panel, texts and picture, and KB resets
 * positions through MB before tweening the panel and header in. NB must run first, because KB, MB,
 * LB and Dispose all use the root or panel it creates. LB tweens the root out and reports back
 * through its callback.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CCC : System.IDisposable
    {
        public CCC(QD parent, DCC details)
        {
            OB = parent;
            _details = details;

            // The header gets only its layout here; its scene objects are made later in NB, under
            // the root and with the shared background.
            JHC layout = new(details.QB, details.LB, details.RB, details.OB);
            _header = new IHC(layout);
        }

        private static EZB CreatePanel(QD parent, float height)
            => EZB.ZS(UG.CB(new UG(0f, height)), 22, 9, parent, "Panel");

        private static void CreatePicture(QD parent, SM picture)
            => YL.LR(picture.VB, EI.CB(new EI(256f, 256f)), null, "Picture", UG.CB(new UG(12f, 18f)), null, null, false, 5f, parent);

        private static void CreateTexts(QD parent, string title, ECC[] lines)
        {
            VD.LR("Title", title, XQ.AO.QB(0.7f, FNB.AB), UnityEngine.Color.white, parent, UG.CB(new UG(500f, 30f)), 5f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 10f, 1f, null, global::CCText.BoundingMode.AllowOverflow);

            int index = 0;

            // Each line gets its own text box whose height is the line's DB. They are named
            // Text_1, Text_2 and so on, since index is raised before use.
            for (int i = 0; i < lines.Length; ++i)
            {
                ECC line = lines[i];

                VD.LR("Text_" + (++index), line.CB, XQ.AO.MC, UnityEngine.Color.white, parent, UG.CB(new UG(500f, line.DB)), 5f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 18f, 0.85f, null, global::CCText.BoundingMode.AllowOverflow);
            }
        }

        public void KB()
        {
            MB();

            _root.VL = MG.CB(new MG(88f, 100f));
            _panel.FM = (float)-WNF.NB;

            _header.DB.FM = (float)-WNF.NB;

            // The panel's delay comes from details NB and the header's from details QB, so each
            // DCC yields its own entrance timing.
            JI.QB(_panel, 0.1f, global::iTween.EaseType.easeOutQuad, true, null, 0.5f, null, WG.BB(WG.BB((float)_details.NB)));
            ZJ.JB(_header.DB, null, global::iTween.EaseType.easeOutQuad, true, null, null, 0.5f, null, WG.BB(WG.BB((float)_details.QB)));
        }

        public void LB(System.Action onComplete)
            => JI.QB(_root, null, global::iTween.EaseType.easeInQuad, null, null, 0.5f, null, (float)WNF.NB, null, global::iTween.LoopType.none, onComplete);

        public void MB()
        {
            _root.ZL = -(float)VG.BB(VG.BB(3f));

            _panel.LM(0f);

            _header.EB();
        }

        public void Dispose()
        {
            UJ.AB(_root);

            PM.AB(_background);
            UJ.AB(_picture);
        }

        public void NB(System.Action onReady)
        {
            _background = new TM(XQ.BP.AB, XQ.WQ.FP.UD, null).RB();
            _root = new KI("EventDetailsView", null, null, OB);

            _panel = CreatePanel(_root, _details.NB);
            _header.FB(_root, _background);
            CreateTexts(_panel, _details.TB, _details.MB);

            _picture = new TM(XQ.BP.AB, _details.PB(), null).RB();
            CreatePicture(_panel, _picture);

            _panel.KM();

            onReady();
        }

        private readonly IHC _header;
        private readonly DCC _details;
        private KI _root;
        private SM _background;
        private EZB _panel;
        private SM _picture;
        /// <summary>
        /// Read only when NB creates the root, so setting OB afterwards does not move an existing
        /// view.
        /// </summary>
        private QD _parent;

        public QD OB
        {
            get => _parent;
            set => _parent = value;
        }
    }
}
