/*
 * Runs a screen whose XTB is wired to this class's private handlers. The first constructor builds
 * a QIC and the XTB. It then either restores saved state through QW when a.OB is set, or creates a
 * fresh ANB and calls HW. SC and TC handle the two outcomes, and each stores a follow-up action in
 * BC that QC later passes to ZF.BB. MD and ND hand PD or HD to a restart dialog as its callback
 * instead of running them directly. FC saves XTB's state into a new YZD, and LC resets QIC fields
 * and rebuilds TB, UB and WB.
 */
using System;

using Dalvitro.Unity.TTT.DTO ;
using UnityEngine ;

using Action = System.Action ;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class LFD : MT {
		private readonly QIC VB ;
		private MMB TB ;
		private CNB UB ;
		private XTB WB ;
		private Action BC ;

		public LFD ( YZD a ) : base ( a , true ) {
			this.VB = new QIC ( SXB.RB , FVB.BB () , a.EB.AB , false ) ;

			// Must run before the branch, because both paths call into WB.
			QE () ;

			// The restore path skips creating TB.
			if ( a.OB ) {
				this.WB.QW ( a.EB ) ;
				this.CD ( a.BB ) ;
				return ;
			}

			this.TB = new ANB ( this.VB.TB ) ;

			this.WB.HW ( a.EB ) ;
		}

		/// <summary>
		/// This constructor does not call QE, so UB and WB are only created once LC runs.
		/// </summary>
		public LFD ( SDC a , QIC b ) : base ( a , true ) => this.VB = b ;

		public override UXB HC ( Action a ) => new PJC () ;

		public override SZD FC () {
			var a = new YZD { EB = this.WB.OP () } ;

			base.FC ( a ) ;

			return new SZD { BB = a } ;
		}

		protected override void JC () {
			IJ.AB ( this.TB ) ;
			IJ.AB ( this.HB ) ;
			IJ.AB ( this.WB ) ;
		}

		protected override void LC () {
			this.VB.EC = WID.ZB () ;
			this.VB.KC = true ;

			this.VB.XB = NCB.CB ( "CareerEventInGame.FinishHim" ) ;

			// Hands the old ANB to IJ.AB before it is replaced with one built from the current
			// QIC.
			IJ.AB ( this.TB ) ;

			this.TB = new ANB ( this.VB.TB ) ;

			// Rebuilds UB and WB so the new XTB sees the updated QIC fields.
			this.QE () ;

			this.WB.RO () ;
		}

		private void QE ( ) {
			this.UB = new CNB ();
			// The last six arguments are handlers from this class, and they are how XTB reports
			// back.
			this.WB = new XTB ( this.VB , this.UB , this.AD , this.ND , this.MD , this.TC , this.SC , this.QC ) ;
		}

		private void QC ( ) {
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB () ;

			// Passes whichever action SC or TC stored last. Before either has run, BC is still
			// null.
			ZF.BB ( this.BC ) ;
		}

		private void SC ( SMD a ) {
			GQB.DQB.TPB.BB ( ODD.AB ) ;
			GQB.DQB.TPB.AB ( 0 ) ;
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB () ;
			this.YC () ;
			this.IC () ;
			this.XC () ;

			// Deferred: RE runs only when QC is called later.
			this.BC = this.RE ;
		}

		private void TC ( SMD a ) {
			GQB.DQB.TPB.BB ( ODD.BB ) ;
			GQB.DQB.TPB.AB ( 1 ) ;
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB () ;
			this.ED ( 1 ) ;
			this.YC () ;
			this.ZC ( a , this.VB ) ;
			this.IC () ;
			this.KC () ;

			// Deferred like SC, but stores the winning follow-up TE.
			this.BC = this.TE ;
		}

		private void PD ( BDB a ) {
			GQB.DQB.TPB.FB () ;
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB () ;
			this.WB.RW ( a , this.UB ) ;
		}

		/// <summary>
		/// The lambda captures the BDB, so PD receives it when the dialog invokes the callback.
		/// </summary>
		private void MD ( BDB a ) => this.QD ( ( ) => this.PD ( a ) ) ;

		private void ND ( BDB a ) => this.QD ( ( ) => this.HD ( a ) ) ;

		private void HD ( BDB a ) {
			GQB.DQB.TPB.FB () ;
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB () ;
			TR.MB.JE ().WB ( 0 ) ;
			this.WB.TW ( a , this.UB ) ;
		}

		private void QD ( Action a ) {
			GQB.DQB.TPB.GB () ;
			// The dialog object is kept in IB, and TO is called on it right away.
			this.IB = MD.CB.CB <AHB> () .TempWidgets.CreateCareerEventRestartLegacyDialog ( true , a ) ;
			this.IB.TO () ;
		}

		private void RE ( ) {
			this.DD ( this.DB , NCB.CB ( "CareerEventInGame.Defeated" ) , ODD.AB , false , CDC.IB ( false ) ) ;
			this.KB.ZO ( 0 ) ;
			this.KB.BP () ;
			this.KB.TO () ;
		}

		private void TE ( ) {
			AJC.YIC.FD () ;
			// This result is passed to KB.ZO, where the losing path RE passes 0.
			var a = this.WC ( 1 , 0 ) ;
			this.DD ( this.DB , NCB.CB ( "CareerEventInGame.BigWinner" ) , ODD.BB , false , CDC.IB ( true ) ) ;
			this.KB.ZO ( a ) ;
			this.KB.BP () ;
			this.KB.TO () ;
		}
	}
}
