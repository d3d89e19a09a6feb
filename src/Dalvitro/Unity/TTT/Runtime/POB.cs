using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	///     The statistics for one bat within the ItemBats object.
	/// </summary>
	public sealed class POB : THB
	{
		// STATIC -----------------------------------------------------------------

		private static string KB;
		private static string XC;
		private static string CC;


		// CONS -------------------------------------------------------------------

		public POB(
			int index,
			CT game,
			Action changed
		)
		{
			this.WE = index;
			this.YC = new VOB(
				QGB.GGB.FGB.AB( index ),
				false,
				game
			);
			this.HC = new DPB(
				QGB.GGB.FGB.BB( index ),
				0,
				game,
				null,
				( a, b ) => changed()
			);
		} // ItemBatStatistics


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly VOB YC;
		public bool XE => this.YC.DB;

		private readonly DPB HC;

		public int KD => this.HC.JB;

		public void AD( AOB it )
		{
			// Load the statistics for an owned bat.

			bool iw = it.GB( "iw", null );
			int res = it.IB( "r", null );

			// Computed before merging so the unlock event fires only when loaded data newly grants
			// ownership.
			bool unowned = !this.YC.DB && iw;

			// Merging only adds: ownership is never cleared and the result never drops during
			// load.
			this.YC.DB = this.YC.DB || iw;
			this.HC.JB = Math.Max( this.HC.JB, res );

			if ( unowned )
				this.AF();
		} // Load

		/// <summary>
		/// Clears ownership and result without raising an unlock event.
		/// </summary>
		public void YE()
		{
			this.YC.DB = false;
			this.HC.JB = 0;
		} // Reset

		public void BD( DOB it )
		{
			// Save the statistics for an owner bat.

			it.HB( "i", this.WE );
			it.FB( "iw", this.YC.DB );
			it.HB( "r", this.HC.JB );
		} // Save

		public void ZE( int value )
		{
			// Unlocks the bat and registers the result.

			this.YC.DB = true;
			// Overwrites the result even when it is lower, unlike Load, and raises the event even
			// if the bat was already owned.
			this.HC.JB = value;
			this.AF();
		} // UnlockWithResult

		private void AF()
		{
			// Trigger event.

			Dalvitro.Unity.TTT.Runtime.BD.AD.OC( new QU( this.WE ) );
		} // RaiseBatUnlocked

		public int WE { get; private set; } // Index
	} // ItemBatStatistics
}
