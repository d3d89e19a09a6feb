/*
 * EIC drives a 3x3 grid of tiles inside a spawned "AccuracyZone" object, together with a trigger
 * box that reports qualifying colliders through LIC. MB turns the zone on: it sets the tile
 * layout, the position and the trigger size, then shows the tiles. IB turns it off with a colour
 * tween and runs a callback when that finishes. FIC holds origin, bound and target vectors. KIC
 * builds positions from an FIC. LIC forwards trigger entries.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using Dalvitro.Unity;
    using UnityEngine;
    using P31.ObjectCompileTime;

    /// <summary>
    /// Owns the zone object and its material, and releases both in Dispose. GB is true between an
    /// MB call and the next IB call, and each of those two methods returns early when GB already
    /// has the value it would set.
    /// </summary>
    public sealed class EIC : IDisposable
    {
        // Accuracy Area Indicator
        public bool GB { get; private set; }
        /// <summary>
        /// A new YCB is built from the trigger's bounds on every read, so it follows later JB and
        /// KB calls.
        /// </summary>
        public YCB HB
        {
            get { return new YCB( this.trigger.bounds ); }
        }

        /// <summary>
        /// Indexed [row][column]. Row 0 holds NW, N, NE and row 2 holds SW, S, SE.
        /// </summary>
        private readonly QD[][] tiles;
        private readonly BoxCollider trigger;
        /// <summary>
        /// A snapshot of each tile's QL taken at construction. OffsetTiles always works from these
        /// values, so repeated calls replace earlier offsets instead of adding to them.
        /// </summary>
        private readonly Vector3[][] tileOrigins;
        private readonly QD zone;
        private readonly SM material;

        public EIC( Action<FJD> a )
        {
            // One material is shared by every child renderer, so the colour tween in IB tints the
            // whole zone at once.
            this.material = new TM( XQ.BP.AP.AB, XQ.WQ.QP.OE ).RB();
            this.material.VB.renderQueue = ABC.CB;

            // The height 2.508 is the same value KB uses, so moving the zone never changes its
            // height.
            this.zone = XQ.SO.LO.AB.BB(
                position: new Vector3( 0, 2.508f, 3 ),
                name: "AccuracyZone"
            );
            this.zone.XL = LK.KB( new Vector3( 180, 0, 180 ) );

            // This has to run before any code reads the material, because ApplyMaterial points
            // each renderer at the shared material.
            Array.ForEach(
                this.zone.LL.GetComponentsInChildren<Renderer>(),
                ApplyMaterial
            );

            this.trigger = this.zone.IM<BoxCollider>();
            this.trigger.gameObject.layer = WJ.EB( BNC.IB );
            this.trigger.isTrigger = true;
            // The callback is wired as soon as the LIC component is added, so LIC's onEnter is set
            // before any trigger event can arrive.
            this.zone.IM<LIC>().WJ( a );

            this.tiles = new[] {
                new[] {
                    this.zone.HB( "zoneTile_NW" ),
                    this.zone.HB( "zoneTile_N" ),
                    this.zone.HB( "zoneTile_NE" ),
                },
                new[] {
                    this.zone.HB( "zoneTile_W" ),
                    this.zone.HB( "zoneTile_C" ),
                    this.zone.HB( "zoneTile_E" ),
                },
                new[] {
                    this.zone.HB( "zoneTile_SW" ),
                    this.zone.HB( "zoneTile_S" ),
                    this.zone.HB( "zoneTile_SE" ),
                },
            };
            this.tileOrigins = new[] {
                new[] {
                    this.tiles[0][0].QL,
                    this.tiles[0][1].QL,
                    this.tiles[0][2].QL,
                },
                new[] {
                    this.tiles[1][0].QL,
                    this.tiles[1][1].QL,
                    this.tiles[1][2].QL,
                },
                new[] {
                    this.tiles[2][0].QL,
                    this.tiles[2][1].QL,
                    this.tiles[2][2].QL,
                },
            };

            // The zone starts with GB false and its tiles hidden, which matches the inactive
            // state.
            this.HideTiles();
        }

        public void Dispose()
        {
            PM.AB( this.material );
            UJ.AB( this.zone );
        }

        /// <summary>
        /// If the zone is already inactive, the callback runs at once and nothing is animated.
        /// </summary>
        public void IB( Action a )
        {
            if ( !this.GB ) {
                a();
                return;
            }
            // GB is cleared before the tween starts, so an MB call during the fade can turn the
            // zone back on.
            this.GB = false;

            this.trigger.enabled = false;
            this.zone.XB( true );
            // The tween value is used as both red and blue with green fixed at 1. A value of 0.2,
            // for example, gives (0.2, 1, 0.2), a green tint. Both callbacks skip their visual
            // changes once GB is true again, so a fade that ends after a re-activation leaves the
            // new display alone.
            this.zone.ZB( 1.0f, 0.2f,
                ( tile, value ) => { if ( !this.GB ) this.material.VB.color = new Color( value, 1, value ); },
                () => {
                    if ( !this.GB ) this.HideTiles();
                    a();
                },
                delay: 0.13f,
                easeType: iTween.EaseType.linear
            );
        }

        /// <summary>
        /// The box has a height of zero, and its x and z come from the 2D size.
        /// </summary>
        public void JB( Vector2 a ) { this.trigger.size = new Vector3( a.x, 0, a.y ); }

        public void KB( Vector2 a ) { this.zone.VL = new Vector3( a.x, 2.508f, a.y ); }

        /// <summary>
        /// a is a ratio where (1,1) gives zero offset and unit scale. For example, a.x = 1.5 gives
        /// x = 0.5: the side columns move by 0.3 and the middle tiles stretch to 2.5.
        /// </summary>
        public void LB( Vector2 a )
        {
            this.OffsetTiles( a.x - 1, a.y - 1 );
            this.ScaleTiles( a.x - 1, a.y - 1 );
        }

        /// <param name="a">Zone active percentage</param>
        /// <param name="b">Zone area position</param>
        /// <param name="d">Zone area size</param>
        public void MB( Vector2 a, Vector2 b, Vector2 d )
        {
            // A second MB while the zone is active is ignored, even if its arguments differ.
            if ( this.GB ) return;
            this.GB = true;

            // The colour is reset to white, which undoes any tint left by an interrupted fade.
            this.material.VB.color = new Color( 1, 1, 1 );
            this.LB( a );
            this.KB( b );
            this.JB( d );
            this.ShowTiles();
        }

        private void HideTiles()
        {
            this.tiles[0][0].KM();
            this.tiles[0][1].KM();
            this.tiles[0][2].KM();
            this.tiles[1][0].KM();
            this.tiles[1][1].KM();
            this.tiles[1][2].KM();
            this.tiles[2][0].KM();
            this.tiles[2][1].KM();
            this.tiles[2][2].KM();
        }

        private void ShowTiles()
        {
            // The trigger is only enabled here, and IB disables it, so hits register only while
            // the tiles are shown.
            this.trigger.enabled = true;
            this.tiles[0][0].LM();
            this.tiles[0][1].LM();
            this.tiles[0][2].LM();
            this.tiles[1][0].LM();
            this.tiles[1][1].LM();
            this.tiles[1][2].LM();
            this.tiles[2][0].LM();
            this.tiles[2][1].LM();
            this.tiles[2][2].LM();
        }

        // x moves left/right
        // y moves up/down
        private void OffsetTiles( float x, float y )
        {
            // Column 0 moves by +0.6·x and column 2 by −0.6·x. Row 0 moves in z by −0.6·y and row
            // 2 by +0.6·y. Centre tiles stay on the axis they share with the middle, and tile
            // [1][1] never moves.
            const float depthStep = 0.6f;
            const float widthStep = 0.6f;
            this.tiles[0][0].AB( this.tileOrigins[0][0].x + ( widthStep * x ) );
            this.tiles[0][0].CB( this.tileOrigins[0][0].z - ( depthStep * y ) );
            this.tiles[0][1].CB( this.tileOrigins[0][1].z - ( depthStep * y ) );
            this.tiles[0][2].AB( this.tileOrigins[0][2].x - ( widthStep * x ) );
            this.tiles[0][2].CB( this.tileOrigins[0][2].z - ( depthStep * y ) );

            this.tiles[1][0].AB( this.tileOrigins[1][0].x + ( widthStep * x ) );
            this.tiles[1][2].AB( this.tileOrigins[1][2].x - ( widthStep * x ) );

            this.tiles[2][0].AB( this.tileOrigins[2][0].x + ( widthStep * x ) );
            this.tiles[2][0].CB( this.tileOrigins[2][0].z + ( depthStep * y ) );
            this.tiles[2][1].CB( this.tileOrigins[2][1].z + ( depthStep * y ) );
            this.tiles[2][2].AB( this.tileOrigins[2][2].x - ( widthStep * x ) );
            this.tiles[2][2].CB( this.tileOrigins[2][2].z + ( depthStep * y ) );
        }
        private void ScaleTiles( float x, float y )
        {
            // With x = 0.5 this gives 0.5·3 + 1 = 2.5.
            float width = ( x * 3 ) + 1; // percentage to tile size
            float depth = ( y * 3 ) + 1; // percentage to tile size
            // Corner tiles keep their scale. Edge tiles stretch only along their own edge, and the
            // centre tile stretches on both axes.
            this.tiles[0][1].LB( width, 1, 1 );
            this.tiles[1][0].LB( 1, 1, depth );
            this.tiles[1][1].LB( width, 1, depth );
            this.tiles[1][2].LB( 1, 1, depth );
            this.tiles[2][1].LB( width, 1, 1 );
        }

        private void ApplyMaterial( Renderer renderer ) { renderer.material = this.material.VB; }
    }

    /// <summary>
    /// A plain holder for origin (HB), minimum (GB), maximum (FB) and target (EB). The setters are
    /// private, so its values are fixed once it is constructed.
    /// </summary>
    public sealed class FIC
    {
        public Vector2 EB
        {
            get { return this.target; }
            private set { this.target = value; }
        }
        private Vector2 target;

        public Vector2 FB
        {
            get { return this.maximum; }
            private set { this.maximum = value; }
        }
        private Vector2 maximum;

        public Vector2 GB
        {
            get { return this.minimum; }
            private set { this.minimum = value; }
        }
        private Vector2 minimum;

        public Vector2 HB
        {
            get { return this.origin; }
            private set { this.origin = value; }
        }
        private Vector2 origin;

        /// <summary>
        /// The arguments go in this order: origin, minimum, maximum, target.
        /// </summary>
        public FIC( Vector2 a, Vector2 b, Vector2 d, Vector2 e )
        {
            this.HB = a;
            this.GB = b;
            this.FB = d;
            this.EB = e;
        }
    }

    /// <summary>
    /// Origin and target are copied from an FIC. The position is produced by a factory chosen by
    /// the constructor.
    /// </summary>
    public sealed class KIC
    {
        public Vector2 FB
        {
            get { return this.target; }
            private set { this.target = value; }
        }
        private Vector2 target;

        /// <summary>
        /// The factory runs on every read, so with random modes two reads can return different
        /// positions.
        /// </summary>
        public Vector2 GB
        {
            get { return this.positionFactory(); }
        }
        private readonly Func<Vector2> positionFactory;

        public Vector2 HB
        {
            get { return this.origin; }
            private set { this.origin = value; }
        }
        private Vector2 origin;

        /// <summary>
        /// d chooses x and e chooses y within the FIC's minimum and maximum. x is then multiplied
        /// by the side: AB gives −1, BB gives +1, and any other value picks −1 or +1 at random on
        /// each read.
        /// </summary>
        public KIC( FIC a, CIC b = CIC.CB, BIC d = BIC.BB, BIC e = BIC.BB )
        {
            this.HB = a.HB;
            this.FB = a.EB;
            this.positionFactory = () => {
                var x = PickAxisValue( d, a.GB.x, a.FB.x );
                var y = PickAxisValue( e, a.GB.y, a.FB.y );
                var side
                    = b == CIC.AB ? -1f :
                    ( b == CIC.BB ? 1f :
                    ( UnityEngine.Random.Range( 0, 2 ) == 0 ? -1f : 1f ) );
                return new Vector2( x * side, y );
            };
        }

        /// <summary>
        /// x is drawn uniformly between −max.x and +max.x on each read. y uses the chosen axis
        /// mode.
        /// </summary>
        public KIC( FIC a, BIC b = BIC.BB )
        {
            this.HB = a.HB;
            this.FB = a.EB;
            this.positionFactory = () => {
                float min = -a.FB.x; float max = a.FB.x;
                float x = UnityEngine.Random.Range( min, max );
                float y = PickAxisValue( b, a.GB.y, a.FB.y );
                return new Vector2( x, y );
            };
        }

        /// <summary>
        /// Any is resolved once here rather than on each read, so the position stays fixed for this
        /// instance.
        /// </summary>
        public KIC( FIC a, HYC b = HYC.Any )
        {
            // ( Left, Centre, Right )
            if ( b == HYC.Any ) b = PickRandomSide();
            // Left gives −1, Right gives +1 and Centre gives 0. Any other value falls back to +1.
            // The result scales max.x, and y is always max.y.
            float direction;
            if ( b == HYC.Left ) direction = -1;
            else if ( b == HYC.Right ) direction = +1;
            else if ( b == HYC.Centre ) direction = 0;
            else direction = +1;
            this.HB = a.HB;
            this.FB = a.EB;
            this.positionFactory = () => new Vector2( a.FB.x * direction, a.FB.y );
        }

        /// <summary>
        /// For example, with min 0 and max 2: AB gives 0, BB gives 2, CB gives 0.8 (the midpoint
        /// minus 0.2), EB draws from 0.8 to 2, and other modes draw from 0 to 2.
        /// </summary>
        private static float PickAxisValue( BIC mode, float min, float max )
        {
            switch ( mode ) {
                case BIC.AB:
                    return min;
                case BIC.BB:
                    return max;
                case BIC.CB:
                    return min + ( ( max - min ) / 2 ) - 0.2f;
                case BIC.EB:
                    return UnityEngine.Random.Range(
                        min + ( ( max - min ) / 2 ) - 0.2f, max );
                default:
                    return UnityEngine.Random.Range( min, max );
            }
        }

        /// <summary>
        /// Generates a random indicator position from either ( Left, Centre, or Right ).
        /// </summary>
        private static HYC PickRandomSide()
        {
            // The integer Range excludes its upper bound, so roll is 1, 2 or 3, and Centre, Left
            // and Right each come up a third of the time.
            var roll = UnityEngine.Random.Range( 1, 4 );
            if ( roll == 1 ) return HYC.Centre;
            if ( roll == 2 ) return HYC.Left;
            if ( roll == 3 ) return HYC.Right;
            return HYC.Any;
        }
    }

    /// <summary>
    /// Unity calls OnTriggerEnter on this component when another collider enters the zone's
    /// trigger.
    /// </summary>
    public sealed class LIC : MonoBehaviour
    {
        private Action<FJD> onEnter;

        /// <summary>
        /// Returns this so the call can be chained after the component is added.
        /// </summary>
        public LIC WJ( Action<FJD> a )
        {
            this.onEnter = a;
            return this;
        }

        public void OnTriggerEnter( Collider collider )
        {
            // Colliders whose object fails TMC.AB are dropped before the callback runs.
            if ( !TMC.AB( collider.gameObject ) ) return;

            // A new IJD is built around the entering object on every qualifying entry.
            var jariDataModel = new IJD( collider.gameObject );
            this.onEnter( jariDataModel );
        }
    }
}
