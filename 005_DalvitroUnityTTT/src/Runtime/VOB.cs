namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VOB
	{
		// CONS -------------------------------------------------------------------

		public VOB( string key, bool defaultValue, CT game )
		{
			this.BB = key;

			this.AB = game;
			// Reads the stored value once; later reads use the cached field.
			this.CB = game.UB( key, defaultValue );
		} // ObservableBoolean


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly CT AB;
		private readonly string BB;

		private bool CB;

		public bool DB
		{
			get => this.CB;
			set
			{
				// Writes through to storage only on a real change.
				if ( this.CB == value )
					return;

				this.CB = value;
				this.AB.ZB( this.BB, this.CB );
			}
		} // Value
	} // ObservableBoolean
}
