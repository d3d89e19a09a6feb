/*
 * Holds the values a details view is built from, copied from a KBC source by the private
 * constructor. JB and KB differ only in header value and title: JB uses GN.KB(288, 296) and a
 * fixed title, while KB uses GN.KB(278, 296) and the source's LC. Both set NB from GN.KB(0, 12),
 * and only NB can be changed after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DCC
    {
        public static DCC JB(KBC source)
        {
            DCC details = new(source)
            {
                NB = GN.KB(0, 12),
                QB = GN.KB(288, 296),
                TB = "How  To  Play"
            };

            return details;
        }

        public static DCC KB(KBC source)
        {
            DCC details = new(source)
            {
                NB = GN.KB(0, 12),
                QB = GN.KB(278, 296),
                TB = source.LC
            };

            return details;
        }

        private DCC(KBC source)
        {
            MB = source.GC;
            SB = source.KC;
            PB = source.IC;
            LB = source.FC;
            RB = source.JC;
            OB = source.HC;
        }

        public int LB
        {
            get => _lb;
            private set => _lb = value;
        }

        /// <summary>
        /// Each entry becomes one text box in CCC, sized by the entry's own height.
        /// </summary>
        public ECC[] MB
        {
            get => _lines;
            private set => _lines = value;
        }

        /// <summary>
        /// Used by CCC both as the panel's height and, converted, as the panel tween's delay.
        /// </summary>
        public float NB
        {
            get => _panelHeight;
            set => _panelHeight = value;
        }

        public int OB
        {
            get => _ob;
            private set => _ob = value;
        }

        /// <summary>
        /// Called when CCC.NB builds the picture, so a fresh result is fetched on each build.
        /// </summary>
        public System.Func<NN> PB
        {
            get => _pictureSource;
            private set => _pictureSource = value;
        }

        public int QB
        {
            get => _headerHeight;
            private set => _headerHeight = value;
        }

        public int RB
        {
            get => _rb;
            private set => _rb = value;
        }

        public string SB
        {
            get => _sb;
            private set => _sb = value;
        }

        public string TB
        {
            get => _title;
            private set => _title = value;
        }

        private int _lb;

        private ECC[] _lines;

        private float _panelHeight;

        private int _ob;

        private System.Func<NN> _pictureSource;

        private int _headerHeight;

        private int _rb;

        private string _sb;

        private string _title;
    }
}
