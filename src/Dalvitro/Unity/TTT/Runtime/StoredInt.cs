namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	/// <summary>
	/// An int preference that reads its start value from the store and writes back only on a real
	/// change.
	/// </summary>
	public sealed class StoredInt {

		private readonly IKeyValueStore kvPrefService;

		private readonly string key;

		public StoredInt(string key, int defaultValue, IKeyValueStore kvPrefService, Action<int, int> onChanged = null) {
			this.key = key;
			this.kvPrefService = kvPrefService;
			// The stored value wins over defaultValue when the key already exists.
			this.val = kvPrefService.LoadInt(key, defaultValue);
			this.Changed = onChanged ?? DefaultOnChanged;
		}

		private int val;

		public event Action<int, int> Changed;

		private static void DefaultOnChanged(int oldValue, int newValue) { }

		public int Value {
			get => val;
			// Assigning the current value does nothing, so the store is not rewritten and Changed does
			// not fire.
			set {
				if (val == value) {
					return;
				}
				var oldValue = val;
				val = value;
				// The value is persisted before listeners run, so a handler that reads the store
				// sees the new value.
				kvPrefService.SaveInt(key, val);
				Changed(oldValue, val);
			}
		}
	}
}
