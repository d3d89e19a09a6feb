/*
 * Builds a dialog's whole object tree in the constructor. This covers a TOD created from callback
 * c, a root AI, two HM materials, an opacity layer, a panel, background and text sprites, a dome
 * whose texture offset and color come from value a, and two labels, one with fixed localized text
 * and one with string b. UB waits, starts fading the opacity layer and KB, and animates the root;
 * when that tween completes it tears everything down with YB and then calls its action. VB starts
 * its own tweens, waits 0.5 seconds, fades KB out with destroyOnFinish and runs an action. Dispose
 * runs YB only if UB has not started, because UB's completion already does it.
 */
using System;
using System.Collections;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class QED : IDisposable {
		private static Single AB ;

		private readonly AI BB ;
		private readonly OD CB ;
		private readonly OD DB ;
		private readonly OD EB ;
		private readonly OD FB ;
		private readonly HM GB ;
		private readonly HM HB ;
		private readonly LL IB ;
		private readonly CHC JB ;
		private readonly TOD KB ;
		private Boolean LB ;

		public QED ( Single a , String b , Action c ) {
			this.KB = TOD.OX ( c , null , null , null , 0 ) ;
			// Sets NM on the TOD before any other object is created.
			this.KB.NM = 10 ;

			this.BB = new AI ( "BoostRefillDialog" , new MK ( 0 , 0 ) , IG.HB , null , null , 0 ) ;

			// Both materials come from IM(...).LB(), with different first arguments. YB later
			// passes each of them to EM.AB.
			HB = new IM ( LQ.LO.BB , LQ.KQ.OO.JD , default (String) ).LB () ;
			this.GB = new IM ( LQ.LO.HB , LQ.KQ.OO.JD , default (String) ).LB () ;

			// The opacity layer and the panel are built first, because BB's CN size is copied from
			// JB below.
			this.IB = QB () ;
			this.JB = RB ( this.BB ) ;

			this.CB = NB ( this.BB , HB ) ;
			this.DB = OB ( this.BB , HB ) ;
			// PB also returns the dome's CIRCLE child through EB, so YB can pass it to IJ.AB along
			// with the other objects.
			this.FB = PB ( this.BB , a , HB , this.GB , out this.EB ) ;
			SB ( this.BB , b ) ;

			this.BB.LM = (Single) VHG.SB ;
			this.BB.MM = (Single) GG.BB ( GG.BB ( 90f ) ) ;
			// Builds BB's CN from JB's CN, with DB first and CB second.
			this.BB.CN = new MK ( this.JB.CN.DB , this.JB.CN.CB ) ;
		}

		private static OD NB ( OD a , HM b ) {
			const String name = "Background" ;

			return LL.XR ( b.OB , UH.CB ( new UH ( 512 , 362 ) ) , null , name ,
				MG.CB ( new MG ( 6 , 11 ) ) ,
				MG.CB ( new MG ( 0 , 149 ) ) ,
				null , false , 12.1f , a , 1 , default (MM) , 1 ) ;
		}

		private static OD OB ( OD a , HM b ) {
			const String name = "Text" ;

			return LL.XR ( b.OB , UH.CB ( new UH ( 176 , 66 ) ) , null , name ,
				MG.CB ( new MG ( 300 , 68 ) ) ,
				MG.CB ( new MG ( 0 , 0 ) ) ,
				null , false , 13 , a , 1 , default (MM) , 1 ) ;
		}

		private static OD PB ( OD a , Single b , HM c , HM f , out OD g ) {
			const String name = "Dome" ;
			// The dome is created under parent a, and its BASE, CIRCLE and OUTLINE children are
			// then looked up by name.
			var e = LQ.CO.WN.BB.BB ( null , null , null , OL.FB , name , a , null , false ) ;
			g = FK.HB ( e , "CIRCLE" ) ;

			var d = FK.HB ( e , "BASE" ) ;
			var h = FK.HB ( e , "OUTLINE" ) ;

			d.XL = OL.FB ;
			g.XL = OL.FB ;
			h.XL = OL.FB ;

			// Depths increase from BASE (13.1) to CIRCLE (13.2) to OUTLINE (13.4). The amount
			// label's depth is derived from OUTLINE's as h.NM - 0.1 plus YHC.JU(0.1).
			d.NM = 13.1f ;
			g.NM = 13.2f ;
			h.NM = 13.4f ;

			FK.DB ( d , c ) ;
			// CIRCLE uses material f, while BASE and OUTLINE share material c.
			FK.DB ( g , f ) ;
			FK.DB ( h , c ) ;

			// Both the vertical texture offset and the _Color value of material f are derived from
			// b, through TB and FED.AB.
			var y = TB ( b ) ;

			f.OB.mainTextureOffset = new Vector2 ( 0 , y ) ;

			f.OB.SetColor ( "_Color" , FED.AB ( b ) ) ;

			var w = UM.JB <Single> ( 0.5f , 0.5f , 1 ) ;

			e.FM = new Vector3 ( w , w , w ) ;
			e.YL = new Vector3 ( NG.BB ( NG.BB ( 460f ) ) , NG.BB ( NG.BB ( 162f ) ) , 13 ) ;
			e.EM = ZJ.KB ( new Vector3 ( 0 , 0 , 180 ) ) ;

			YHC.XR ( "AmountLabel" , "0" , null , LQ.JN.DB ,
				NG.BB ( NG.BB ( 40f ) ) ,
				a ,
				MG.CB ( new MG ( 522 , 93 ) ) ,
				null ,
				h.NM - 0.1f + YHC.JU ( 0.1f ) ,
				null , null , null ,
				NG.BB ( NG.BB ( 75f ) ) ,
				null ,
				GHC.HB , XHC.BB , ZHC.FB ,
				null , null , null ,
				NG.BB ( NG.BB ( 4f ) ) ,
				null , null ,
				0.9f ,
				null , null , null , false ) ;

			return e ;
		}

		private static LL QB ( ) {
			var material = LL.FS ( KG.BB , LQ.LO.BB ) ;

			return LL.XR ( material , new MK ( VHG.SB , VHG.PB ) , OL.FB , "OpacityLayer" ,
				new IG ( 0 , 0 ) , null , null , false , 10 , null , 0 , default (MM) , 1 ) ;
		}

		private static CHC RB ( OD a ) {
			const String name = "Panel" ;

			return CHC.CT ( MG.CB ( new MG ( 0 , 0 ) ) , 18 , 12 , a , name , 11 ) ;
		}

		private static void SB ( OD a , String b ) {
			YHC.XR ( "TextLabel1" , NCB.CB ( "BoostUnavailableDialogController.ItsAllGone" ) , null , LQ.JN.BB ,
				NG.BB ( NG.BB ( 28f ) ) ,
				a ,
				MG.CB ( new MG ( 242 , 176 ) ) ,
				null ,
				13 + YHC.JU ( 0.1f ) ,
				null , null , null ,
				NG.BB ( NG.BB ( 385f ) ) ,
				null ,
				GHC.SB , XHC.BB , ZHC.AB ,
				null , null , null , null , null , null ,
				0.8f ,
				null , null , null , false ) ;

			YHC.XR ( "TextLabel2" , b , null , LQ.JN.BB ,
				NG.BB ( NG.BB ( 28f ) ) ,
				a ,
				MG.CB ( new MG ( 230 , 228 ) ) ,
				null ,
				13 + YHC.JU ( 0.1f ) ,
				null , null , null ,
				NG.BB ( NG.BB ( 395.5f ) ) ,
				null ,
				GHC.SB , XHC.BB , ZHC.AB ,
				null , null , null , null , null , null ,
				0.8f ,
				null , null , null , false ) ;
		}

		/// <summary>
		/// Passes the dome value a to UJ.YB with 0.998 and 0.94, and uses the result as the texture
		/// offset's y.
		/// </summary>
		private static Single TB ( Single a ) => UJ.YB ( a , 0.998f , 0.94f ) ;

		public IEnumerator UB ( Single a , Action b ) {
			// Set before the wait, so a Dispose call during or after this coroutine skips YB and
			// leaves teardown to the tween completion below.
			this.LB = true ;

			yield return new WaitForSeconds ( a ) ;

			NJ.EB ( this.IB , 0f , null , iTween.EaseType.linear , null , true , iTween.LoopType.none , null , 0.3f , null , null ) ;

			this.WB () ;

			// In the completion, YB runs before b, so b is called after every object has been
			// passed to IJ.AB or EM.AB.
			ZH.MB ( this.BB , null , iTween.EaseType.linear , 0.4f , null , iTween.LoopType.none , ( ) => {
				this.YB () ;
				b () ;
			} ) ;

			TR.MB.FD ().WB ( 0 ) ;
		}

		public IEnumerator VB ( Action a = null ) {
			NJ.EB ( this.IB , 0.6f , null , iTween.EaseType.linear , null , true , iTween.LoopType.none , null , 0.3f , null , null ) ;

			ZH.DB ( this.BB , null , iTween.EaseType.easeInOutQuad , 0.5f , null ) ;

			TR.MB.GD ().WB ( 0 ) ;

			yield return new WaitForSeconds ( 0.5f ) ;

			// Falls back to the empty ZB when a is null, because XB invokes its argument without
			// checking it.
			this.XB ( a ?? new Action ( ZB ) ) ;
		}

		public void Dispose ( ) {
			// Prevents a second teardown once UB has taken over.
			if ( this.LB )
				return ;

			this.YB () ;
		}

		private void WB ( ) => this.KB.XQ ( alpha : 0 , time : 0.4f ) ;

		private void XB ( Action a ) {
			// Unlike WB's fade, this one sets destroyOnFinish, and a runs right after the fade
			// starts, not when it ends.
			this.KB.VQ ( alpha : 0 , time : 0.4f , destroyOnFinish : true ) ;
			a () ;
		}

		private void YB ( ) {
			IJ.AB ( this.KB ) ;

			IJ.AB ( this.CB ) ;

			IJ.AB ( this.DB ) ;
			IJ.AB ( this.EB ) ;
			IJ.AB ( this.FB ) ;

			IJ.AB ( this.BB ) ;

			IJ.AB ( this.IB ) ;
			IJ.AB ( this.JB ) ;

			EM.AB ( this.GB ) ;
			EM.AB ( HB ) ;
		}

		/// <summary>
		/// Empty default action used by VB when the caller passes none.
		/// </summary>
		private static void ZB ( ) { }
	}
}
