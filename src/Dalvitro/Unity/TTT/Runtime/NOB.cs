/*
 * Holds one POB per index from 0 to KAC.IB - 1 and keeps KD as the sum of their KD values. Each
 * POB gets ME as its change callback, so any single change recomputes the full sum and then calls
 * the changed action. Load and save go through the same "t" key with the array.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// All of the BATS statistics for a user account.
	/// </summary>
	public sealed class NOB : THB, LOB
	{
		// STATIC -----------------------------------------------------------------

		private static string VC;


		// CONS -------------------------------------------------------------------

		public NOB( CT game, Action changed )
		{
			this.TB = changed;
			this.WC = new POB[KAC.IB];
			for ( int n = 0; n < this.WC.Length; ++n )
			{
				// The index is passed along so that each entry uses its own stored keys.
				this.WC[n] = new POB( n, game, this.ME );
				// Seeds the total from the initial values; this path does not call TB.
				this.KD += this.WC[n].KD;
			}
		} // ModelBats


		// TRANSIENT CONTROL ------------------------------------------------------

		public POB this[int index] => this.WC[index];
		private readonly Action TB;

		private readonly POB[] WC;

		public int KD
		{
			get;
			private set;
		} // Total

		public void AD( AOB it )
		{
			// Reads into the existing array, so the entries and their callbacks are kept.
			it.LB( "t", this.WC );
		} // Load

		public IEnumerable<POB> SD()
		{
			for ( int n = 0; n < this.WC.Length; n++ )
				yield return this[n];
		} // AsEnumerable

		public void BD( DOB it )
		{
			it.EB( "t", this.WC );
		} // Save

		private void ME()
		{
			// A full re-sum, not a delta, so repeated callbacks cannot drift the total.
			int total = 0;
			foreach ( POB bat in this.WC )
				total += bat.KD;

			this.KD = total;

			this.TB();
		} // OnBatsTotalStatsChanged
	} // ModelBats
}
