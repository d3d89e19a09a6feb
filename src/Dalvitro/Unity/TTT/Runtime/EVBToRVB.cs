/*
 * Loads, shows and releases one model per named object on a QD. Each EVB subclass picks its named
 * object in the CB setter, loads a model in DB and attaches it under one or more names. A subclass
 * may place those parts in FB, and it releases the model in GB. Dispose calls GB before releasing
 * the picked object itself. CB has to be set before the other members, since each of them goes
 * through AB. HVB is a separate helper that maps an integer onto a 0 to 1 scale between two
 * bounds.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class EVB : DVB, IDisposable
	{
		/// <summary>
		/// Assigned only by a subclass's CB setter; DB, EB, FB and Dispose all read it.
		/// </summary>
		protected QD AB;

		public abstract QD CB { set; }

		public abstract void DB();

		protected EVB()
		{
		}

		/// <summary>
		/// GB runs first so the subclass releases its model before UJ.AB releases AB.
		/// </summary>
		public void Dispose()
		{
			GB();

			UJ.AB( AB );
		}

		/// <summary>
		/// Passing true to GetComponentsInChildren includes inactive objects and the root's own
		/// Transform. After AB.LM( 0.0f ), every object under AB.LL, the root included, ends up
		/// active.
		/// </summary>
		public void EB()
		{
			AB.LM( 0.0f );

			foreach ( var child in AB.LL.GetComponentsInChildren< Transform >( true )  )
			{
				child.gameObject.SetActive( true );
			}
		}

		/// <summary>
		/// Empty in the base; overrides call base.FB() first, and subclasses without an override
		/// leave their parts where they are.
		/// </summary>
		public virtual void FB()
		{
		}

		protected virtual void GB()
		{
		}
	}

	public sealed class FVB : EVB
	{
		public FVB()
		{
		}

		public override QD CB
		{
			// The name must exist on the QD passed in. The result is what DB attaches the model to
			// and what Dispose releases.
			set {  AB = value.HB( "KNOCKOUT_CLUB" ); }
		}

		/// <summary>
		/// DB must run before Dispose, because GB releases this model. The name given to AB.DB is
		/// the one FB later looks up with AB.HB.
		/// </summary>
		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.WE ).RB();
			AB.DB( model, "knockoutClubMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		public override void FB()
		{
			base.FB();

			var mesh = AB.HB( "knockoutClubMesh" );

			// Fixed QL and RL values for this mesh; RL goes through LK.KB rather than taking the
			// vector directly.
			mesh.QL = new Vector3( -465.049f, 10.2f, -10.0f );
			mesh.RL = LK.KB( new Vector3( 4.62f, 17.61f, 11.30f ) );
		}

		private SM model;
	}

	public sealed class GVB : EVB
	{
		public GVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "KNOCKOUT_INTERNATIONAL" );
			}
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.YE ).RB();
			AB.DB( model, "knockoutInternationalMesh" );
		}

		protected override void GB()
		{
			// Releases with UJ.AB, the same call Dispose uses for AB; GVB, KVB and PVB do this,
			// while the other subclasses use PM.AB.
			UJ.AB( model );
		}

		public override void FB()
		{
			base.FB();

			var mesh = AB.HB( "knockoutInternationalMesh" );

			mesh.QL = new Vector3( -465.175f, 10.2f, -29.013f );
			mesh.RL = LK.KB( new Vector3( 0.00f, 15.0f, 9.52f ) );
		}

		private SM model;
	}

	public static class HVB
	{
		public static float AB( int value, int min, int max )
		{
			// Equal bounds return 1 before any division takes place.
			if ( min == max )
			{
				return 1.0f;
			}

			var range = ( max - min ).FB( 0 );

			// Guards the division below for the case where FB( 0 ) yields zero.
			if ( range == 0 )
			{
				return 0.0f;
			}
			else
			{
				// For min 0, max 10 and value 5, with range coming out as 10, the float cast gives
				// 5 / 10.0 = 0.5 instead of integer 0. The quotient then passes through EB( 0.0f,
				// 1.0f ).
				return ( ( value - min ) / ( float ) range ).EB( 0.0f, 1.0f );
			}
		}
	}

	public sealed class IVB : EVB
	{
		public IVB()
		{
		}

		public override QD CB
		{
			set { AB = value.HB( "KNOCKOUT_NATIONAL" ); }
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.AF ).RB();
			// Both entries come from the same loaded model, one under each name. FB looks both up
			// and gives them identical QL and RL values.
			AB.DB( model, "knockoutNationalGlass" );
			AB.DB( model, "knockoutNationalMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		public override void FB()
		{
			base.FB();

			var glass = AB.HB( "knockoutNationalGlass" );
			var mesh = AB.HB( "knockoutNationalMesh" );

			// Besides its two parts, this override also moves AB itself, which the other FB
			// overrides here do not.
			AB.QL = new Vector3( -712.337f, -1020.162f, -3070.8f );

			glass.QL = new Vector3( -461.261f, 14.00f, 0.0f );
			glass.RL = LK.KB( new Vector3( 12.0f, 15f, 9.5f ) );

			mesh.QL = new Vector3( -461.261f, 14.00f, 0.0f );
			mesh.RL = LK.KB( new Vector3( 12.0f, 15f, 9.5f ) );
		}

		private SM model;
	}

	public sealed class JVB : EVB
	{
		public JVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "LEAGUE_CLUB" );
			}
		}

		/// <summary>
		/// JVB has no FB override, so the base FB leaves this mesh where it is attached.
		/// </summary>
		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.CF ).RB();
			AB.DB( model, "leagueClubMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class KVB : EVB
	{
		public KVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "LEAGUE_INTERNATIONAL" );
			}
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.EF ).RB();
			AB.DB( model, "leagueInternationalMesh" );
		}

		protected override void GB()
		{
			UJ.AB( model );
		}

		private SM model;
	}

	public sealed class LVB : EVB
	{
		public LVB()
		{
		}

		public override QD CB
		{
			set { AB = value.HB( "LEAGUE_NATIONAL" ); }
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.GF ).RB();
			AB.DB( model, "leagueNationalMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class MVB : EVB
	{
		public MVB()
		{
		}

		public override QD CB
		{
			set
			{
				// Here HB is given a slash-separated name, as it is in NVB, OVB, PVB, QVB and RVB.
				AB = value.HB( "SPECIAL/CLUB_CHAMPIONSHIPS" );
			}
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.IF ).RB();
			AB.DB( model, "specialClubChampionshipsMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class NVB : EVB
	{
		public NVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "CUPS/GROUP_BASED_CLUB" );
			}
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.TE ).RB();
			AB.DB( model, "groupBasedClubMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class OVB : EVB
	{
		public OVB()
		{
		}

		public override QD CB
		{
			set { AB = value.HB( "SPECIAL/WORLD_CHAMPIONSHIPS" );  }
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.MF ).RB();
			AB.DB( model, "specialWorldChampsMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class PVB : EVB
	{
		public PVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "CUPS/GROUP_BASED_INTERNATIONAL" );
			}
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.UE ).RB();
			AB.DB( model, "groupBasedInternationalMesh" );
		}

		protected override void GB()
		{
			UJ.AB( model );
		}

		private SM model;
	}

	public sealed class QVB : EVB
	{
		public QVB()
		{
		}

		public override QD CB
		{
			set { AB = value.HB( "SPECIAL/NATIONAL_ASSESSMENT" ); }
		}

		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.KF ).RB();
			AB.DB( model, "specialNatAssessmentMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}

	public sealed class RVB : EVB
	{
		public RVB()
		{
		}

		public override QD CB
		{
			set
			{
				AB = value.HB( "CUPS/GROUP_BASED_NATIONAL" );
			}
		}

		/// <summary>
		/// As in every subclass, the model built here is released only through GB when Dispose
		/// runs.
		/// </summary>
		public override void DB()
		{
			model = new TM( XQ.BP.LB, XQ.WQ.QP.VE ).RB();
			AB.DB( model, "groupBasedNationalMesh" );
		}

		protected override void GB()
		{
			PM.AB( model );
		}

		private SM model;
	}
}
