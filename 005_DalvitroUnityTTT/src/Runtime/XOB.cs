using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XOB
	{
		// CONS -------------------------------------------------------------------

		public XOB(
			string key,
			float defaultValue,
			CT game,
			Func<float, bool> canSet = null,
			Action<float, float> canEmit = null
		)
		{
			this.BB = key;

			this.AB = game;
			// Assigned again below with a default; the later assignment is the one kept.
			this.CB = canSet;

			this.DB = game.VB( key, defaultValue );

			this.EB = canEmit ?? ( ( _, _0 ) => { } );
			this.CB = canSet ?? ( _ => true );
		} // ObservableFloat


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly CT AB;
		private readonly string BB;
		private readonly Func<float, bool> CB;

		private float DB;

		public float IB
		{
			get => this.DB;
			set
			{
				// Values rejected by canSet are dropped silently with no event.
				if ( !this.CB( value ) )
					return;

				// Exact float comparison; any different value, however small the difference, is
				// stored and raised.
				if ( this.DB == value )
					return;

				float old = this.DB;
				this.DB = value;
				this.AB.AC( this.BB, this.DB );
				// Persists first, then reports the old and new values to listeners.
				this.EB( old, this.DB );
			}
		} // Value

		private System.Action<float, float> EB;

		public event Action<float, float> HB
		{
			add => this.EB += value;
			remove => this.EB -= value;
		} // Changed
	} // ObservableFloat
}
