/*
 * Tracks whether four tutorials are done, and whether tutorials have been viewed. Each tutorial is
 * a JT whose done flag is an MNB setting holding 1 or 0. The constructor builds the array and
 * assigns each named property in the same expression, so both refer to the same objects. KB (all
 * done) and LB (first not done) read from the array.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KT : IDisposable
    {
        public sealed class JT
        {
            private readonly MNB completed;
            private XW kind;

            public JT(VS settings, XW type)
            {
                DB = type;
                completed = new MNB(QGB.CB((int)type), 0, settings);
            }

            public bool CB
            {
                get
                {
                    // Any stored value other than 1 counts as not completed.
                    return completed.GB == 1;
                }
                set
                {
                    completed.GB = value ? 1 : 0;
                }
            }

            public XW DB
            {
                get { return kind; }
                private set { kind = value; }
            }
        }

        private readonly JT[] tutorials;
        private readonly VOB viewedSetting;

        public JT JB { get; private set; }
        public bool KB { get { return tutorials.All(n => n.CB); } }
        public JT LB { get { return tutorials.FirstOrDefault(n => !n.CB); } }
        public JT MB { get; private set; }
        public JT NB { get; private set; }
        public JT OB { get; private set; }

        public bool PB
        {
            // Reports viewed when the stored flag is set or any tutorial is completed. Once a
            // tutorial is done, setting false has no visible effect.
            get { return viewedSetting.DB || tutorials.Any(n => n.CB); }
            set { viewedSetting.DB = value; }
        }

        public KT(VS settings, CT storage)
        {
            // The order here is the order LB searches: Return, Spin, Serve, then AdvancedServe.
            tutorials = new[]
            {
                (MB = new JT(settings, XW.Return)),
                (OB = new JT(settings, XW.Spin)),
                (NB = new JT(settings, XW.Serve)),
                (JB = new JT(settings, XW.AdvancedServe)),
            };
            viewedSetting = new VOB("History.TutorialViewed", false, storage);
        }

        public void Dispose()
        {
        }
    }
}
