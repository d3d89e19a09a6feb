namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Holds the most recent bat and level unlock notifications until they
	/// are taken.
	/// </summary>
	public sealed class UnlockNotices
	{
		// CONS -------------------------------------------------------------------

		public UnlockNotices( IKeyValueStore game )
		{
			// Minus one marks "no pending notice"; both keys start empty until an unlock is added.
			this.batUnlockedSetting = new ObservableInt( "Notifications.BatUnlocked", -1, game );
			this.levelUnlockedSetting = new ObservableInt( "Notifications.LevelUnlocked", -1, game );
		} // GameResultsModel


		// TRANSIENT CONTROL ------------------------------------------------------

		public bool HasBatUnlockedPending => this.BatUnlocked != null;
		public bool HasLevelUnlockedPending => this.LevelUnlocked != null;

		public void Add( BatUnlockedNotice view )
		{
			// Keeps only the unlock with the higher Id, so a lower one arriving later does not
			// replace the pending notice.
			if ( this.BatUnlocked == null || view.Id > this.BatUnlocked.Id )
				this.BatUnlocked = view;
		} // Add

		public void Add( LevelUnlockedNotice view )
		{
			if ( this.LevelUnlocked == null || view.Level > this.LevelUnlocked.Level )
				this.LevelUnlocked = view;
		} // Add

		/// <summary>
		/// Taking a notice clears the stored value, so each notice is returned once; returns null
		/// when none is pending.
		/// </summary>
		public BatUnlockedNotice GetAndClearBatUnlocked()
		{
			BatUnlockedNotice result = this.BatUnlocked;
			this.BatUnlocked = null;
			return result;
		} // Next

		public LevelUnlockedNotice GetAndClearLevelUnlocked()
		{
			LevelUnlockedNotice result = this.LevelUnlocked;
			this.LevelUnlocked = null;
			return result;
		} // Next


		// PRIVATE ----------------------------------------------------------------

		private readonly ObservableInt batUnlockedSetting;
		private readonly ObservableInt levelUnlockedSetting;

		private BatUnlockedNotice BatUnlocked
		{
			// A fresh BatUnlockedNotice is built on every read from the stored int, so callers never share an
			// instance.
			get => this.batUnlockedSetting.Value == -1 ?
				null :
				new BatUnlockedNotice( this.batUnlockedSetting.Value );
			set
			{
				if ( value == null )
					this.batUnlockedSetting.Value = -1;
				else
					this.batUnlockedSetting.Value = value.Id;
			}
		} // LastBatUnlockReasen

		private LevelUnlockedNotice LevelUnlocked
		{
			get => this.levelUnlockedSetting.Value == -1 ?
				null :
				new LevelUnlockedNotice( (SZB)this.levelUnlockedSetting.Value );
			set
			{
				if ( value == null )
					this.levelUnlockedSetting.Value = -1;
				else
					this.levelUnlockedSetting.Value = (int)value.Level;
			}
		} // LastLevelUnlockReason
	} // GameResultsModel
}
