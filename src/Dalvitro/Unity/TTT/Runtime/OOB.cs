/*
 * Exposes a PlayerPrefs-backed key-value store through the CT interface. Every member except SB
 * forwards to an inner CT built by one of two factories. Both factories give the inner store
 * PlayerPrefs' has, get and delete functions, plus a setter that calls PlayerPrefs.Save after each
 * SetString.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System.Collections.Generic;
	using UnityEngine;

	public sealed class OOB : CNB, CT {

		private readonly CT impl;

		private OOB(CT impl) {
			this.impl = impl;
		}

		public static OOB KC(YS hasher) {
			// KC builds a DT from the hasher's CB and RGB.OGB.KGB.MB. Saving right after SetString
			// writes each change to disk immediately instead of waiting for the application to
			// quit.
			var impl = new DT(hasher.CB, PlayerPrefs.HasKey, PlayerPrefs.GetString, (key, v) => {
				PlayerPrefs.SetString(key, v);
				PlayerPrefs.Save();
			}, PlayerPrefs.DeleteKey, RGB.OGB.KGB.MB);
			return new OOB(impl);
		}

		public static OOB LC(YS hasher) {
			// LC differs from KC only in building an SGB, which also receives RGB.OGB.KGB.NB.
			var impl = new SGB(
				hasher.CB, PlayerPrefs.HasKey, PlayerPrefs.GetString,
				(key, v) => {
					PlayerPrefs.SetString(key, v);
					PlayerPrefs.Save();
				}, PlayerPrefs.DeleteKey, RGB.OGB.KGB.NB, RGB.OGB.KGB.MB);
			return new OOB(impl);
		}

		public void RB(string key) {
			impl.RB(key);
		}

		/// <summary>
		/// SB is the one member that never reaches impl: it returns its argument unchanged.
		/// </summary>
		public string SB(string value) {
			return value;
		}

		public bool TB(string key) {
			return impl.TB(key);
		}

		public bool UB(string key, bool defaultValue) {
			return impl.UB(key, defaultValue);
		}

		public float VB(string key, float defaultValue) {
			return impl.VB(key, defaultValue);
		}

		public int WB(string key, int defaultValue) {
			return impl.WB(key, defaultValue);
		}

		public IEnumerable<int> XB(string key) {
			return impl.XB(key);
		}

		public string YB(string key, string defaultValue) {
			return impl.YB(key, defaultValue);
		}

		public void ZB(string key, bool value) {
			impl.ZB(key, value);
		}

		public void AC(string key, float value) {
			impl.AC(key, value);
		}

		public void BC(string key, int value) {
			impl.BC(key, value);
		}

		public void CC(string key, IEnumerable<int> value) {
			impl.CC(key, value);
		}

		public void DC(string key, string value) {
			impl.DC(key, value);
		}
	}
}
