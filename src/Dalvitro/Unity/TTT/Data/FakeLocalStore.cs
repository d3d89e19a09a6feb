/*
 * Provides an in-memory ILocalStore backed by a dictionary of boxed values, with keys used
 * unchanged and no hashing, so each load returns what the matching save stored.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Models;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class FakeLocalStore : ILocalStore
	{
		readonly Dictionary<string, object> dictionary = new Dictionary<string, object>();

		#region IDataStore implementation

        public void DeleteKey(string key)
        {
            dictionary.Remove(key);
        }

        public string GetKeyUsedForStorage(string key)
        {
            return key;
        }

		public bool HasKey(string key)
		{
			return dictionary.ContainsKey(key);
		}

		public bool LoadBool(string key, bool defaultValue)
		{
			// Each load unboxes with the exact type that was saved, so reading a key saved as an
			// int through LoadFloat throws InvalidCastException rather than converting it.
			if (dictionary.ContainsKey(key)) return (bool)dictionary[key];
			return defaultValue;
		}

		public float LoadFloat(string key, float defaultValue)
		{
			if (dictionary.ContainsKey(key)) return (float)dictionary[key];
			return defaultValue;
		}

		public int LoadInt(string key, int defaultValue)
		{
			if (dictionary.ContainsKey(key)) return (int)dictionary[key];
			return defaultValue;
		}

		public IEnumerable<int> LoadIntEnumerable(string key)
		{
			if (!dictionary.ContainsKey(key))
			{
				return new int[0];
			}

			try
			{
				// SaveIntEnumerable stores the sequence object itself, so it is returned directly;
				// any other stored value is split on '|' and parsed here.
				var stored = dictionary[key] as IEnumerable<int>;
				if (stored != null) return stored.ToArray();
				// ToArray forces the parsing inside the try, so any parse failure lands in the
				// catch and yields an empty array.
				return dictionary[key].ToString().Split('|').Select(int.Parse).ToArray();
			}
			catch (Exception)
			{
				return new int[0];
			}
		}

		public string LoadString(string key, string defaultValue)
		{
			if (dictionary.ContainsKey(key)) return (string)dictionary[key];
			return defaultValue;
		}

		public void SaveBool(string key, bool value)
		{
			dictionary[key] = value;
		}

		public void SaveFloat(string key, float value)
		{
			dictionary[key] = value;
		}

		public void SaveInt(string key, int value)
		{
			dictionary[key] = value;
		}

		public void SaveIntEnumerable(string key, IEnumerable<int> value)
		{
			// The caller's sequence reference is stored, not copied, so later changes to a mutable
			// collection show up in the next LoadIntEnumerable.
			dictionary[key] = value;
		}

		public void SaveString(string key, string value)
		{
			// A null string is stored as a present key, and LoadString then returns null for it
			// rather than the default.
			dictionary[key] = value;
		}

		#endregion
	}
}
