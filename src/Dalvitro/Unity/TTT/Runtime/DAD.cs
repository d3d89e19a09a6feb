/*
 * Keeps a match record for two sides: CB and DB each hold the wins, losses and points totals for
 * one side. EB records one result for both sides, mirrored, and rejects equal scores. The class is
 * marked obsolete.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    [Obsolete("Keeping until we are sure we don't need it.")]
    public sealed class DAD
    {
        #region Constructors and Destructors

        public DAD()
        {
            this.CB = new CAD();
            this.DB = new CAD();
        }

        #endregion

        #region Public Properties

        public CAD CB { get; private set; }

        public CAD DB { get; private set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Records one game: r1 is CB's score and r2 is DB's, so each side sees the result from its
        /// own point of view.
        /// </summary>
        public void EB(int r1, int r2)
        {
            // Equal scores are refused before either side is touched, so the two records never
            // disagree.
            if (r1 == r2)
            {
                throw new InvalidOperationException(
                    StringHelpers.Fill("Draws are not permitted [{0}-{1}]", new object[] { r1, r2 }));
            }

            // E.g. EB(3, 1): CB gains 3 for, 1 against and a win; DB gains 1 for, 3 against and a
            // loss.
            this.CB.EB(r1, r2);
            this.DB.EB(r2, r1);
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// Running totals for one side; only EB changes them, through the private setters.
        /// </summary>
        public sealed class CAD
        {
            private int _losses;
            private int _wins;
            private int _pointsAgainst;
            private int _pointsFor;

            #region Constructors and Destructors

            public CAD()
            {
            }

            #endregion

            #region Public Properties

            public int FB
            {
                get { return this._losses; }
                private set { this._losses = value; }
            }

            public int GB
            {
                get { return this._wins; }
                private set { this._wins = value; }
            }

            public int HB
            {
                get { return this._pointsAgainst; }
                private set { this._pointsAgainst = value; }
            }

            public int IB
            {
                get { return this._pointsFor; }
                private set { this._pointsFor = value; }
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// Adds r1 to points for (IB) and r2 to points against (HB), then counts a win (GB) or
            /// a loss (FB).
            /// </summary>
            public void EB(int r1, int r2)
            {
                this.IB = this.IB + r1;
                this.HB = this.HB + r2;

                // Any result that is not a strict win counts as a loss, so a direct call with
                // equal scores adds a loss; DAD.EB blocks that case.
                if (r1 > r2)
                {
                    this.GB = this.GB + 1;
                }
                else
                {
                    this.FB = this.FB + 1;
                }
            }

            #endregion
        }

        #endregion
    }
}
