/*
 * Builds a player card overlay from a TTF that wraps the given ZGC and YGC. PK is the source of
 * the name, prestige and reputation text. GCB must run before WBB, which textures the picture from
 * CL. WBB must run before WAB, KO, DO, EO and PCB, because it stores the red-card and yellow-card
 * objects in KL and NL. Clicks on the name label and the two button areas fire DL, EL and FL; each
 * handler is added once and removed through the RC given when it subscribed.
 */
using System;
using Lanrimex;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class XTF : AI, WGB
	{
		public static WGB XR( ZGC i, string n = "PlayerCardOverlay", IG? o = null, OD p = null, float q = 0f, YGC r = YGC.PlayerStats )
		{
			var player = LWF.FB.GB.PlayerCards;
			var display = new TTF( i, r );
			return new XTF( display, player, n, o, p, q );
		}

		private MPD ZK;
		private readonly HM AL;
		private readonly OD JJ;
		private readonly NUF FK;
		private readonly TTF PK;
		private HPD BL;
		private OPD CL;
		private Action DL;
		private Action EL;
		private Action FL;
		private YHC HL;
		private AI IL;
		private YHC JL;
		private OD KL;
		private AI LL;
		private YHC ML;
		private OD NL;

		public MDB AO { get { return ZK; } }

		public uint BO
		{
			get { return PK.get_QB(); }
			set
			{ 
				PK.set_QB(value);
				// The setter writes through PK and then refreshes the label from PK's text getter.
				JL.DU = PK.get_RB();
			}
		}
		public uint CO
		{
			get { return PK.get_SB(); }
			set
			{
				PK.set_SB(value);
				ML.DU = PK.get_TB();
			}
		}

		/// <summary>
		/// DO applies SM to both card objects, EO applies RM to red and SM to yellow, and KO
		/// applies RM to both. LCB picks DO or EO from the CIB value.
		/// </summary>
		public void DO()
		{
			KL.SM( 0f );
			NL.SM( 0f );
		}

		public void EO()
		{
			KL.RM( 0f );
			NL.SM( 0f );
		}

		public void FO( ushort i )
		{
			CL.KB( i );
		}

		public void GO( ushort i )
		{
			BL.GO( i );
		}

		public void HO()
		{
			HL.GB();
			LL.GB();
			IL.GB();
		}

		public void IO() {}

		public override void Dispose()
		{
			base.Dispose();
			JJ.AB();
			AL.AB();
			BL.Dispose();
			CL.Dispose();
		}

		public void JO()
		{
			HL.HB();
			LL.HB();
			IL.HB();
		}

		public void KO()
		{
			KL.RM( 0f );
			NL.RM( 0f );
		}

		public void LO()
		{
			HL.IU();
			HL.QT = LJ.FB( 4f, 181f, 255f, 255f );
			HL.HU();
		}

		public void NO()
		{
			HL.IU();
			HL.QT = Color.white;
			HL.HU();
			HO();
		}

		public void UN( Action i, RC n )
		{
			// When ZF.AB returns true, nothing is added. Otherwise the handler is added, and n.WJ
			// receives a callback that removes it again.
			if ( ZF.AB( DL, i, "You're trying to subscribe to PlayerCard.NameChangedEvent twice!" ) ) return;
			DL += i;
			n.WJ( () => VN( i ) );
		}

		public void VN( Action i )
		{
			DL -= i;
		}

		public void WN( Action i, RC n )
		{
			if ( ZF.AB( EL, i, "You're trying to subscribe to PlayerCard.PrestigeRequestedEvent twice!" ) ) return;
			EL += i;
			n.WJ( () => XN( i ) );
		}

		public void XN( Action i )
		{
			EL -= i;
		}

		public void YN( Action i, RC n )
		{
			if ( ZF.AB( FL, i, "You're trying to subscribe to PlayerCard.ReputationRequestedEvent twice!" ) ) return;
			FL += i;
			n.WJ( () => ZN( i ) );
		}

		public void ZN( Action i )
		{
			FL -= i;
		}

		public void MO( string i, Color? n = null )
		{
			HL.IU();

			// In this case only the text changes: PK, the font, the colour and the collider stay
			// as they were.
			if ( XJ.DB( i ) )
			{
				HL.DU = i;
				HL.HU();
				return;
			}

			PK.set_PB(i);
			HL.ST = LQ.JN.DB;

			HL.DU = i;
			// An explicit colour is used in place of the length-based colour.
			if ( n.HasValue )
			{
				HL.QT = n.Value;
			}
			else
			{
				// Names shorter than SXB.XB.BB get the first colour. Names at or above that length
				// get the same colour that LO applies.
				HL.QT = ( ( i.Length < SXB.XB.BB ) ? ( LJ.FB( 182f, 18f, 0f, 255f ) ) : ( LJ.FB( 4f, 181f, 255f, 255f ) ) );
			}

			HL.HU();
						
			// The label's BoxCollider is resized to its CN size after the text changes.
			var col = HL.TL.GetComponent< BoxCollider >();
			col.size = new Vector3( HL.CN.DB, HL.CN.CB );
		}

		private void WBB( OD i )
		{
			Dalvitro.Unity.TTT.Runtime.FK.DB( i, AL, "playerCard/playerCardFront" );
			Dalvitro.Unity.TTT.Runtime.FK.DB( i, AL, "playerCard/redCard" );
			Dalvitro.Unity.TTT.Runtime.FK.DB( i, AL, "playerCard/yellowCard" );

			OD n = Dalvitro.Unity.TTT.Runtime.FK.HB( i, "playerCard/badge" );
			Dalvitro.Unity.TTT.Runtime.FK.DB( n, AL.OB );
			n.CB( 0f );
			
			OD o = Dalvitro.Unity.TTT.Runtime.FK.HB( i, "playerCard/picture" );
			// This reads CL, so GCB must already have run.
			Dalvitro.Unity.TTT.Runtime.FK.DB( o, CL.HB.OB );
			o.CB( -0.6f );
			o.NB( 1.004f );

			// DO, EO, KO and PCB later use KL and NL.
			KL = Dalvitro.Unity.TTT.Runtime.FK.HB( i, "playerCard/redCard" );
			NL = Dalvitro.Unity.TTT.Runtime.FK.HB( i, "playerCard/yellowCard" );
		}

		private void WAB( OD i )
		{
			Dalvitro.Unity.TTT.Runtime.FK.HB( i, "playerCard/playerCardBack" ).RM( 0f );
			Dalvitro.Unity.TTT.Runtime.FK.HB( i, "matchmaker" ).RM( 0f );
			Dalvitro.Unity.TTT.Runtime.FK.HB( i, "gloss" ).RM( 0f );
			// KO depends on the KL and NL that WBB sets.
			KO();
		}

		private void GCB()
		{
			BL = HPD.XR( PK.get_MB(), PK.get_OB(), "Kuto for " + base.AM );
			CL = OPD.OB( PK.get_WB() );
			// A Badge display type selects MPD.QB; any other type selects MPD.RB.
			ZK = PK.get_LB() == YGC.Badge ? MPD.QB( BL, CL ) : MPD.RB( BL, CL );
		}

		private void HCB()
		{
			JWF n = FK.DB;
			YHC.XR( "LevelTitle", n.IB, null, LQ.JN.DB, (float)(NG)26f, 
				this, new MG( -142f, 76f ), null, 2f, textWidth: (float)(NG)115f, lineWidth: (float)(NG)3.3f,
					hAlign: GHC.LowerLeft, vAlign: XHC.Left, alignment: ZHC.ShrinkToFit );

			JWF o = PK.YB( FK );
			YHC.XR( "LevelBody", o.IB, null, LQ.JN.DB, (float)(NG)26f,
				this, new MG( 165f, 76f ), null, 2f, textWidth: (float)(NG)190f, lineWidth: (float)(NG)3.3f,
					hAlign: GHC.LowerRight, vAlign: XHC.Right, alignment: ZHC.ShrinkToFit );

			JWF p = FK.FB;
			YHC.XR( "RatingTitle", p.IB, null, LQ.JN.DB, (float)(NG)26f,
				this, new MG( -142f, 115f ), null, 2f, textWidth: (float)(NG)160f, lineWidth: (float)(NG)3.3f,
					hAlign: GHC.LowerLeft, vAlign: XHC.Left, alignment: ZHC.ShrinkToFit );
		}

		private void ICB()
		{
			HL = YHC.XR( "PlayerName", PK.get_PB(), null, LQ.JN.DB, (float)(NG)60f, 
				this, new MG( 14f, DGC.AB( -268f, -278f, -278f, -278f, -278f ) ), null, 3f, textWidth: (float)(NG)320f, lineWidth: (float)(NG)4.6f,
					hAlign: GHC.BaselineLeft, vAlign: XHC.Center, alignment: ZHC.ShrinkToFit );

			// A click on the name label reaches DL through MCB.
			HL.JB( MCB );
		}

		private void JCB()
		{
			IG pos = new MG( -77f, 187f );
			MK size = new UH( 107f, 94f );

			JL = YHC.XR( "PrestigePoints", PK.get_RB(), null, LQ.JN.DB, (float)(NG)26f, 
				this, new MG( -76f, 222f ), null, 2f, textWidth: (float)(NG)120f, lineWidth: (float)(NG)3f,
					hAlign: GHC.LowerCenter, vAlign: XHC.Center, alignment: ZHC.ShrinkToFit );

			// This 107 by 94 area around the prestige label fires EL through NCB.
			IL = JVF.BB( this, NCB, pos, size, null, 2f, "PrestigeClickableButton" );
		}

		private void KCB()
		{
			IG pos = new MG( 100f, 187f );
			MK size = new UH( 107f, 94f );

			ML = YHC.XR( "ReputationPoints", PK.get_TB(), null, LQ.JN.DB, (float)(NG)26f, 
				this, new MG( 101f, 222f ), null, 2f, textWidth: (float)(NG)120f, lineWidth: (float)(NG)3f,
					hAlign: GHC.LowerCenter, vAlign: XHC.Center, alignment: ZHC.ShrinkToFit );

			LL = JVF.BB( this, OCB, pos, size, null, 2f, "ReputationClickableButton" );
		}

		private void OCB()
		{
			// Needs a handler added through YN first, because a null FL makes Invoke throw.
			FL.Invoke();
		}

		private void PCB()
		{
			NL.IM = 4.1f;
			KL.IM = 4.2f;	
		}

		private static void BS( ) {}
		private static void BT( ) {}
		private static void QCB( ) {}

		private void LCB( CIB i )
		{
			switch ( i )
			{
				case CIB.SecondChangeResults: DO(); break;
				case CIB.FirstChangeResults: EO(); break;
			}
		}

		private void MCB()
		{
			DL.Invoke();
		}

		private void NCB()
		{
			EL.Invoke();
		}
	}
}
