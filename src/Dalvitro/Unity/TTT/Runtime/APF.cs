/*
 * Holds the settings for one on-screen figure: the gap between two numbers as text, plus a
 * position, label, label position, alignment, owner, font, font size and offset. The constructor
 * decides everything once, choosing one of two fixed layouts by the result of HIC.EC(). Every
 * setter is private, so an instance does not change after construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class APF
    {
        private IG? position;
        private JWF label;
        private bool isMine;
        private string difference;
        private KGC font;
        private float fontSize;
        private float offset;
        private IG? labelPosition;
        private GHC alignment;
        private XHC owner;

        /// <summary>
        /// Initializes a new instance of the <see cref="APF"/> class.
        /// </summary>
        public APF(uint mine, int other, PUF info)
        {
            // Because other is int and mine is uint, C# widens both to long before subtracting, so
            // the gap cannot overflow and is negative when mine exceeds other.
            var gap = other - mine;
            // N0 gives a whole number with group separators in the current culture; for example,
            // other 1500 and mine 200 yield "1,300" in en-US, and mine 1500 with other 200 yields
            // "-1,300".
            this.NB = gap.ToString("N0");
            this.MB = HIC.EC();

            // The true branch uses anchor 297.5, label BB at (50, 15), MiddleLeft/Self, FB at size
            // 28 and no offset; the other uses anchor 360, label CB at (220, 15),
            // MiddleRight/Others, DB at size 26 and a scaled 4.0 offset.
            if (this.MB)
            {
                this.KB = MG.CB(new MG(297.5f, 228.0f));
                this.LB = info.BB;
                this.RB = this.LB.NB(50, 15);
                this.SB = GHC.MiddleLeft;
                this.TB = XHC.Self;

                this.OB = LQ.JN.FB;
                this.PB = NG.BB(NG.BB(28.0f));
                this.QB = 0.0f;
            }
            else
            {
                this.KB = MG.CB(new MG(360.0f, 228.0f));
                this.LB = info.CB;
                this.RB = this.LB.NB(220, 15);
                this.SB = GHC.MiddleRight;
                this.TB = XHC.Others;

                this.OB = LQ.JN.DB;
                this.PB = NG.BB(NG.BB(26.0f));
                this.QB = NG.BB(NG.BB(4.0f));
            }
        }

        public IG? KB
        {
            get { return this.position; }
            private set { this.position = value; }
        }

        public JWF LB
        {
            get { return this.label; }
            private set { this.label = value; }
        }

        public bool MB
        {
            get { return this.isMine; }
            private set { this.isMine = value; }
        }

        public string NB
        {
            get { return this.difference; }
            private set { this.difference = value; }
        }

        public KGC OB
        {
            get { return this.font; }
            private set { this.font = value; }
        }

        public float PB
        {
            get { return this.fontSize; }
            private set { this.fontSize = value; }
        }

        public float QB
        {
            get { return this.offset; }
            private set { this.offset = value; }
        }

        public IG? RB
        {
            get { return this.labelPosition; }
            private set { this.labelPosition = value; }
        }

        public GHC SB
        {
            get { return this.alignment; }
            private set { this.alignment = value; }
        }

        public XHC TB
        {
            get { return this.owner; }
            private set { this.owner = value; }
        }
    }
}
