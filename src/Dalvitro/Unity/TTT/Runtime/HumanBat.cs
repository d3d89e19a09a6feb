/*
 * Builds a player bat with stats loaded from CNC by serial number. The bat owns a collider whose
 * GDD notifier forwards each reported ball to WD. It derives boosted power, boosted spin and
 * volley speed by scaling those stats with the meter's KB value. MO reloads the stats for a new
 * key, and RM disposes the collider before the base teardown.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class HumanBat : OFB, VKD {
        private readonly KFB meter;
        private readonly QD batCollider;
        private readonly GDD colliderNotifier;
        
		private CNC stats;
        
		public HumanBat( int gserialNumber, int orientation, KFB strokeMeter, bool useShadow = true, string originalShaderName = null ) : base( gserialNumber, orientation, Dalvitro.Unity.TTT.Runtime.TL.LB, "HumanBat", 1, originalShaderName, BNC.KB ) {
            meter = strokeMeter;

		    OL = useShadow;
            // The int passed to base as the serial number is also the stats key. MO later reloads
            // the stats with its own argument.
            LoadStats( gserialNumber );

		    HN colliderFactory = XQ.YO.AB;
		    string colliderName = string.Concat( LL.name, "_Collider" );
		    // The collider is named from this object's LL name plus "_Collider", and this bat is
		    // passed in as its QD.
		    batCollider = colliderFactory.BB( null, null, null, BNC.IB, colliderName, (QD)this, null, false );
		    batCollider.QL = new Vector3(0, 0, 0.026f);
		    batCollider.XL = LK.KB(new Vector3( 90f, 0f, 0f ) );
		    batCollider.YL = new Vector3( .74f, 0.02f, 0.81f );

		    colliderNotifier = batCollider.IM<GDD>();
		    // Balls reported by the collider's notifier are relayed unchanged through OnBallHit to
		    // this bat's WD.
		    colliderNotifier.RP += OnBallHit;

            JO = ABC.FB;
            LM( 0 );

		}
		
        public QD BatCollider {
            get {
                return batCollider;
            }
        }

	    public float BasePower {
	        get {
                return stats.OB;
	        }
	    }

		public float BoostedPower
		{
		    get
		    {
                // KB adds ten times its value as extra power. For example, base 2 with KB 0.5
                // gives 2 * (1 + 5) = 12.
                return stats.OB * ( 1 + meter.KB() * 10 );
		    }
		}

	    public float BaseSpeed {
	        get { return stats.UB; }
	    }

		public float VolleySpeed
		{
		    get
		    {
                float normalPower = stats.UB;
                float linearRatio = stats.NB;
                float volleyType = meter.KB();
                return normalPower * GK.FB( volleyType * linearRatio, 1 );
		    }
		}

		public float BaseSpin {
		    get
		    {
		            return stats.WB;
		    }
		}

	    public float BoostedSpin {
			get
	        {
                // Spin gets KB without the tenfold factor, so base 2 with KB 0.5 gives 3.
                return stats.WB * ( 1 + meter.KB() );
			}
	    }

		public override void MO(int cGiorder)
		{
			base.MO(cGiorder);
			LoadStats( cGiorder );
		}

		private void LoadStats( int tR ) {
            stats = CNC.MB( tR );
		}

		public float ApplyPower( float currentPow ) {
            // IB is read here before JB runs and read again in the condition below, so the test
            // sees IB both before and after JB.
            float pow = meter.IB;
            float effectivePower = meter.JB( currentPow );
            
			if ( pow > 0 && GK.MB( meter.IB, 0, 5 ) ) {
                ES.MB.RB().WB( 0 );
			}

			return effectivePower;
		}

		protected override void RM() {
            UJ.AB( (IDisposable)batCollider );
            base.RM();
		}
		
        private void OnBallHit( FJD ball ) {
            WD.Invoke( ball );
        }

		
    }
}
