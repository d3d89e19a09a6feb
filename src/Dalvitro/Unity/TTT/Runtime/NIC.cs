/*
 * NIC fills a three-row results panel from this game's hits (a), the previous best (b, which may
 * be null) and the back-to-back count (d). The labels and UB offset depend on whether a beats b.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using Dalvitro.Unity;
    using Lanrimex.Unity.Game;
    using P31.ObjectCompileTime;

    public sealed class NIC : MEC
    {
        public NIC( int a, int? b, int d, int[] e, BAD f, bool g )
            : base( e, f, g )
        {
            this.UB = 20.0f;
            // A null previous best counts as 0, and the comparison is strict. For example, a = 5
            // with b = 5 is not a new best, but a = 5 with b = null is.
            this.PB = a > ( b != null ? ( int ) b : 0 );

            this.VB = MHC.DB( 3 );
            if ( this.PB ) {
                this.VB[0].FB = "New Personal Best:";
                this.VB[1].FB = "Previous Record:";
            } else {
                this.VB[0].FB = "This Game:";
                this.VB[1].FB = "Personal Best:";
                this.UB = -26.0f;
            }

            this.VB[0].GB = JK.BB( "{0} {1}", a, JK.IB( "hit", a ) );
            // When there is no previous best, the row shows "-".
            this.VB[1].GB = b != null
                ? JK.BB( "{0} {1}", b, JK.IB( "hit", ( int ) b ) )
                : "-";
            this.VB[2].FB = "Back-to-back:";
            this.VB[2].GB = JK.BB( "{0} {1}", d, JK.IB( "hit", d ) );
        }
    }
}
