/*
 * PJ applies each chosen OSF to RD. It either commits the OSF straight away to KD and QC.SB, or,
 * for MustConfirm, hands JD a VEB whose callbacks commit, revert or finish. DF plays RD.CP through
 * KC and then calls AE and the constructor's callback.
 */
using System;
using Lanrimex;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CUF : VGC< DUF >
	{
		public CUF( HEB i, ACB n, Action o ) : base( true )
		{	
			QC = i;
			JD = n;
			PC = o;

			JD.IB();

			ZC.YC.WC< ZR >( RJ, ZD );
		}

		public void DF()
		{
			PG( RD.CP );
		}

		public void PJ( OSF i )
		{
			RD.HV( i );

			if ( i.get_OB() ) RD.HV( KD );

			if ( i.get_MB() == EIB.DIB.MustConfirm )
				SJ( i );
			else 
			{
				RD.EV();
				KD = i;
				QC.SB = KD.get_IB();
			}
		}

		public void QJ( OSF i ) => KD = i;

		private void PG( Action< Action > i )
		{
			KC.EB( i ).GB( TJ ).FB();
		}

		private void RJ( ZR i )
		{
			if ( LD ) i.UB();
		}

		private void SJ( OSF i )
		{
			// While LD is true, RJ calls UB on each incoming ZR. The final VEB callback clears LD
			// again.
			LD = true;
			RD.BV();

			bool notYet = false;

			var y = new VEB( i.get_NB(), i.get_LB(), i.get_GB(), () => RD.CV( i ), () => RD.DV( i ), 
				() => { notYet = true; KD = i; QC.SB = KD.IB; }, 
				UJ,	
				() => 
				{
					LD = false;
					RD.FV();
					if ( notYet ) RD.GV( i );
				} );	

			JD.GB( y );
		}

		private void TJ()
		{
			AE();
			PC();
		}

		private void UJ()
		{
			RD.HV( KD );
		}

		private readonly Action PC;
		private readonly HEB QC;
		private readonly ACB JD;
		private OSF KD;
		private bool LD;
	}
}
