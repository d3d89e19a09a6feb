/*
 * Keeps one JSON string in an IKeyValueStore under prefKey, loading it at construction with
 * defaultJson as the fallback. Assigning IB validates, converts, saves and raises HB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class QOB {
		private readonly Func<string, string> valToJson;

		private readonly IKeyValueStore kvPrefService;

		private readonly string prefKey;

		private readonly Func<string, bool> validateJson;

		public QOB(string prefKey, string defaultJson, IKeyValueStore kvPrefService, Func<string, bool> validateJson,
			Func<string, string> valToJson) {
			this.prefKey = prefKey;
			this.kvPrefService = kvPrefService;
			this.validateJson = validateJson;
			this.valToJson = valToJson;
			valJson = kvPrefService.LoadString(prefKey, defaultJson);
			HB = DefaultOnJsonChanged;
		}

		private string valJson;

		public event Action<string, string> HB;

		static void DefaultOnJsonChanged(string oldJson, string newJson) { }

		public string IB {
			get => valJson;
			// Validation checks the raw input, but equality is tested on the converted text. HB
			// keeps its private no-op handler, so invoking it never finds null.
			set {
				if (!validateJson(value)) {
					return;
				}

				var newJson = valToJson(value);
				if (valJson == newJson) {
					return;
				}
				var oldJson = valJson;

				valJson = newJson;
				kvPrefService.SaveString(prefKey, valJson);

				HB(oldJson, valJson);
			}
		}
	}
}
