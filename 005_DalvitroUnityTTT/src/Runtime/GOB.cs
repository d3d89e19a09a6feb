namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Holds the most recent bat and level unlock notifications until they
	/// are taken.
	/// </summary>
	public sealed class GOB
	{
		// CONS -------------------------------------------------------------------

		public GOB( IKeyValueStore game )
		{
			// Minus one marks "no pending notice"; both keys start empty until an unlock is added.
			this.AB = new ObservableInt( "Notifications.BatUnlocked", -1, game );
			this.BB = new ObservableInt( "Notifications.LevelUnlocked", -1, game );
		} // GameResultsModel


		// TRANSIENT CONTROL ------------------------------------------------------

		public bool CB => this.HB != null;
		public bool DB => this.IB != null;

		public void EB( QNB view )
		{
			// Keeps only the unlock with the higher BB, so a lower one arriving later does not
			// replace the pending notice.
			if ( this.HB == null || view.BB > this.HB.BB )
				this.HB = view;
		} // Add

		public void EB( FOB view )
		{
			if ( this.IB == null || view.BB > this.IB.BB )
				this.IB = view;
		} // Add

		/// <summary>
		/// Taking a notice clears the stored value, so each notice is returned once; returns null
		/// when none is pending.
		/// </summary>
		public QNB FB()
		{
			QNB result = this.HB;
			this.HB = null;
			return result;
		} // Next

		public FOB GB()
		{
			FOB result = this.IB;
			this.IB = null;
			return result;
		} // Next


		// PRIVATE ----------------------------------------------------------------

		private readonly ObservableInt AB;
		private readonly ObservableInt BB;

		private QNB HB
		{
			// A fresh QNB is built on every read from the stored int, so callers never share an
			// instance.
			get => this.AB.Value == -1 ?
				null :
				new QNB( this.AB.Value );
			set
			{
				if ( value == null )
					this.AB.Value = -1;
				else
					this.AB.Value = value.BB;
			}
		} // LastBatUnlockReasen

		private FOB IB
		{
			get => this.BB.Value == -1 ?
				null :
				new FOB( (SZB)this.BB.Value );
			set
			{
				if ( value == null )
					this.BB.Value = -1;
				else
					this.BB.Value = (int)value.BB;
			}
		} // LastLevelUnlockReason
	} // GameResultsModel
}
