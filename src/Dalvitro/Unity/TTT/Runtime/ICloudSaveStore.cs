/*
 * String key-value store with its own career status value and a KeysChanged event that passes an
 * array of keys.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ICloudSaveStore
	{
		event System.Action<string[]> KeysChanged;

		string GetCareerStatus();

		string GetValue(string key);

		void JD();

		void KD();

		void SetCareerStatus(string value);

		void SetValue(string key, string value);
	}
}
