/*
 * Wraps a float kept in a key-value store. It is loaded under the key at construction. Each write
 * to Value is filtered by canSet, saved, and then reported to Changed subscribers with the old and
 * the new value.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ObservableFloat
	{
		// CONS -------------------------------------------------------------------

		public ObservableFloat(
			string key,
			float defaultValue,
			IKeyValueStore game,
			Func<float, bool> canSet = null,
			Action<float, float> canEmit = null
		)
		{
			this.key = key;

			this.store = game;
			this.canSet = canSet;

			this.value = game.LoadFloat( key, defaultValue );

			// A null canEmit becomes a no-op, so the setter can call changed even when nothing has
			// subscribed.
			this.changed = canEmit ?? ( ( _, _0 ) => { } );
			this.canSet = canSet ?? ( _ => true );
		} // ObservableFloat


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly IKeyValueStore store;
		private readonly string key;
		private readonly Func<float, bool> canSet;

		private float value;

		public float Value
		{
			get => this.value;
			set
			{
				// A value that canSet rejects is dropped: nothing is stored, saved or reported.
				// Without canSet, every value passes.
				if ( !this.canSet( value ) )
					return;

				if ( this.value == value )
					return;

				float old = this.value;
				this.value = value;
				this.store.SaveFloat( this.key, this.value );
				this.changed( old, this.value );
			}
		} // Value

		private System.Action<float, float> changed;

		public event Action<float, float> Changed
		{
			add => this.changed += value;
			remove => this.changed -= value;
		} // Changed
	} // ObservableFloat
}
