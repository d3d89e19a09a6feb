/*
 * Wraps a boolean kept in a key-value store: the constructor loads it under the key, falling back
 * to the default, and each real change written through Value is saved at once.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ObservableBoolean
	{
		// CONS -------------------------------------------------------------------

		public ObservableBoolean( string key, bool defaultValue, IKeyValueStore game )
		{
			this.key = key;

			this.store = game;
			this.value = game.LoadBool( key, defaultValue );
		} // ObservableBoolean


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly IKeyValueStore store;
		private readonly string key;

		private bool value;

		public bool Value
		{
			get => this.value;
			set
			{
				// Setting the value it already holds skips the save.
				if ( this.value == value )
					return;

				this.value = value;
				this.store.SaveBool( this.key, this.value );
			}
		} // Value
	} // ObservableBoolean
}
