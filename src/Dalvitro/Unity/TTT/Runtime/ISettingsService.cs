/*
 * Disposable settings service. Each typed getter takes a fallback value, and setters exist for the
 * same types. Float and int-sequence members carry the Experimental attribute. Subscribe registers
 * a change callback for one key, with an optional change filter, and Unsubscribe removes a
 * callback by key and delegate. Backend exposes the storage behind it.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ISettingsService : IDisposable
	{
		ISettingsBackend Backend { get; }
		bool GetBool(string key, bool fallback);
		/// <summary>
		/// The float getter and setter and the int-sequence pair are the members marked
		/// Experimental.
		/// </summary>
		[Experimental]
		float GetFloat(string key, float fallback);
		int GetInt(string key, int fallback);
		[Experimental]
		IEnumerable<int> GetInts(string key);
		string GetString(string key, string fallback);
		void SetBool(string key, bool value);
		[Experimental]
		void SetFloat(string key, float value);
		void SetInt(string key, int value);
		[Experimental]
		void SetInts(string key, IEnumerable<int> values);
		void SetString(string key, string value);
		void Subscribe(string key, Action onChanged, IChangeFilter filter = null);
		void Unsubscribe(string key, Action onChanged);
	}
}
