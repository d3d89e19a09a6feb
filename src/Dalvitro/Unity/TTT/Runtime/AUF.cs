/*
 * Builds the panel that explains prestige points and shows a formatted point count in its footer.
 * SLB works out the count and creates the panel, and the constructor stores itself as i.RD before
 * calling NDB. NS builds the body texts, close button and large picture, then hands off to TLB for
 * the footer row. MS and CP each start an iTween on JF with opposite quad easing (out and in) and
 * pass the caller's Action to it. FR calls AB on the panel holder, UF and LE.
 */
using System;
using Lanrimex;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AUF : KVE< YTF >, XGB, ZTF
	{
		public static XGB SLB( YTF i, uint n, KFB o, OUF p )
		{			
			uint q = o.CB( n ).CB;
			// The count shown is q minus n, so q 1500 and n 1000 give 500. Because this is uint
			// arithmetic, a q below n wraps around unless the code runs checked.
			uint r = q - n;
			return new AUF( i, r, p );
		}

		AUF( YTF i, uint n, OUF o ) : base( i )
		{
			// The N0 format groups digits and drops decimals, so 12345 becomes "12,345" under an
			// English culture.
			TN = n.ToString( "N0" );
			IE = o;

			i.RD = this;
			this.NDB( i.DF );
		}

		public void CP( Action i )
		{
			this.LDB();
			UF.CB( 0.2f, 0.4f );
			TR.MB.FD().WB( 0f );
			ZH.QB( JF, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, VHG.PB + (float)(OG)50f, null, iTween.LoopType.none, i, null );
		}

		protected override void MS( Action i )
		{
			UF = BPD.BB( 0f, 0.4f, 0.8f, QO, null, null );
			ZH.QB( JF, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)(GG)154f, null, iTween.LoopType.none, i, null );
			TR.MB.GD().WB( 0f );
		}

		protected override void FR()
		{
			BD.AB();
			UF.AB();
			LE.AB();
		}

		protected override void NS()
		{
			// LE is built first because the picture calls below read LE.OB.
			LE = new IM( VE.BB, WE.GB.LB, null ).LB();
			BD = new AI( "PrestigeExplained", null, null, null, null, QO + 1f );
			JF = JVF.AB( BD, 20, 9, new EG( 126f, - 500f ), 0f, "Black Panel" );

			// PRESTIGE Explanation

			YHC.XR( IE.DB.IB, IE.DB.IB, null, LQ.JN.DB, (float)(NG)38f,
				JF, new MG( 357f, 50f ), null, 2f + YHC.JU( 0.1f ), textWidth: (float)(NG)646f, lineWidth: (float)(NG)3.8f,
					hAlign: GHC.LowerCenter, vAlign: XHC.Center, alignment: ZHC.ShrinkToFit );

			YHC.XR( IE.AB.IB, IE.AB.IB, null, LQ.JN.BB, (float)(NG)26f,
				JF, IE.AB.NB( 356, 125 ), null, 2f + YHC.JU( 0.1f ), textWidth: (float)(NG)649f,
					hAlign: GHC.LowerCenter, vAlign: XHC.Center, alignment: ZHC.None );

			JVF.CB( JF, JF.YR, YE.DF, MM.None, null, null, 2f, new MG( 669f, - 23f ), "CloseButton" );

			JVF.FB( JF, LE.OB, AVE.BB, new MG( -36f, -10f ), null, default( Vector3 ), 2f, 1f, "BigPicture Prestige", MM.None );

			// TLB runs last because its footer is parented to JF.
			TLB();
		}

		private void TLB()
		{
			AI footer = new AI( "FooterHolder", null, null, JF, null, 0f );

			YHC title = YHC.XR( IE.CB.IB, IE.CB.IB, null, LQ.JN.DB, (float)(NG)26f,
				footer, null, null, 2f + YHC.JU( 0.1f ), textWidth: (float)(NG)406f, lineWidth: (float)(NG)2.6f,
					hAlign: GHC.LowerLeft, vAlign: XHC.Left, alignment: ZHC.ShrinkToFit );

			// The dice is placed next: it is centred on the title's width and set 60 below
			// title.HM. A title width of 300 and a dice width of 80 give x 110.
			LL dice = JVF.FB( footer, LE.OB, AVE.AB, default( IG ), null, default( Vector3 ), 2f, 1f, "Dice Prestige", MM.None );

			// Positioning

			dice.YL = new Vector3( title.CN.DB / 2f - dice.CN.DB / 2f,
				title.HM - (float)(OG)60f, 2f );

			// The holder starts 10 past the title's width, so the small picture and the points
			// follow the title on the same row.
			AI holder = new AI( "PrestigeHolder", null, new IG( title.CN.DB + (float)(NG)10f, 0f ), footer, null, 0f );

			LL picture = JVF.FB( holder, LE.OB, AVE.BB, new IG( 0f, -(float)(OG)40f ), null, default( Vector3 ), 2f, 1f, "SmallPicture Prestige", MM.None );

			picture.GS = 0.5f;

			YHC points = YHC.XR( TN, TN, null, LQ.JN.DB, (float)(NG)32f,
				holder, new MG( 70f, - 3f ), null, 3f + YHC.JU( 0.1f ), textWidth: (float)(NG)108f, lineWidth: (float)(NG)3.2f,
					hAlign: GHC.LowerLeft, vAlign: XHC.Left, alignment: ZHC.ShrinkToFit );

			// The row width is the title width, plus a 60 gap, plus the points width.
			float width = title.CN.DB + (float)(NG)60f + points.CN.DB;

			// Centres the row in a width of 700 at height 250. For example, title 300 and points
			// 100 give a width of 460 and an x of 120.
			footer.YL = new IG( ( (float)(NG)700f - width ) / 2f, (float)(OG)250f );
		}

		private readonly OUF IE;
		private BPD.APD UF;
		private OD BD;
		private HM LE;
		private CHC JF;
		private readonly string TN;
	}
}
