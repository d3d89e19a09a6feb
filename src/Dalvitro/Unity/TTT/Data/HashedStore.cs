/*
 * Wraps string storage that is reached through delegates. Each value is stored behind a salted
 * SHA-256 hash prefix and checked on load. Typed loads turn the default into a string, send it
 * through the shared Load and parse the result, so a missing, truncated or mismatched entry yields
 * the caller's default. Salts come per key from saltProvider, and the onHashMissing and
 * onHashFailed delegates report entries that fail the check.
 */
#region using

using System;
using System.Globalization;
using System.Linq;
using Dalvitro.Unity.Extensions;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class HashedStore : IDataStore
	{
		readonly Action<string> deleteKey;
		readonly Hasher hasher;
		readonly Func<string, string> load;
		readonly Action onHashFailed;
		readonly Action<uint> onHashMissing;
		readonly Func<string, bool> hasValue;
		readonly Func<string, string> saltProvider;
		readonly Action<string, string> save;

		public HashedStore(Func<string, string> saltProvider,
			Func<string, bool> hasValue,
			Func<string, string> load,
			Action<string, string> save,
            Action<string> deleteKey,
			Action<uint> onHashMissing,
			Action onHashFailed)
		{
			this.saltProvider = saltProvider;
			this.hasValue = hasValue;
			this.load = load;
            this.save = save;
            this.deleteKey = deleteKey;
			this.onHashMissing = onHashMissing;
			this.onHashFailed = onHashFailed;

			hasher = new Hasher();
		}

        public void DeleteKey(string key)
        {
            deleteKey(key);
        }
        
		public string GetKeyUsedForStorage(string key)
        {
            return key;
        }

		public bool HasKey(string key)
		{
			return hasValue(key);
		}

		public bool LoadBool(string key, bool defaultValue)
		{
			// The default is turned into text so it can travel through Load and be parsed back
			// like stored data; bool.Parse accepts the "True" and "False" text that bool.ToString
			// produces.
			var defaultAsString = defaultValue.ToString();
			var loaded = Load(key, defaultAsString);
			return bool.Parse(loaded);
		}

		public float LoadFloat(string key, float defaultValue)
		{
			var defaultAsString = defaultValue.ToString(CultureInfo.InvariantCulture);
			var loaded = Load(key, defaultAsString);
			return float.Parse(loaded, CultureInfo.InvariantCulture);
		}

		public int LoadInt(string key, int defaultValue)
		{
			var defaultAsString = defaultValue.ToString(CultureInfo.InvariantCulture);
			var loaded = Load(key, defaultAsString);
			// Data that passes the hash check but is not a valid integer throws FormatException
			// here, because this method has no catch.
			return int.Parse(loaded, CultureInfo.InvariantCulture);
		}

		public System.Collections.Generic.IEnumerable<int> LoadIntEnumerable(string key)
		{
			try
			{
				var value = Load(key, string.Empty);

				return value.IsNullOrEmpty()
					? new int[0]
					: value.Split('`').Select(s => int.Parse(s, CultureInfo.InvariantCulture));
			}
			catch (Exception)
			{
				return new int[0];
			}
		}

		public string LoadString(string key, string defaultValue)
		{
			return Load(key, defaultValue);
		}

		public void SaveBool(string key, bool value)
		{
			Save(key, value.ToString());
		}

		public void SaveFloat(string key, float value)
		{
			Save(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public void SaveInt(string key, int value)
		{
			Save(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public void SaveIntEnumerable(string key, System.Collections.Generic.IEnumerable<int> value)
		{
			var arr = value.Select(v => v.ToString(CultureInfo.InvariantCulture)).ToArray();
			var str = string.Join("`", arr);
			// An empty sequence is never written; a previously saved list is removed instead.
			if (str.IsNullOrEmpty()) { DeleteKey(key); return; }
			Save(key, str);
		}

		public void SaveString(string key, string value)
		{
			Save(key, value);
		}

		string Load(string key, string defaultValue)
		{
			if (!hasValue(key))
			{
				return defaultValue;
			}

			var combined = load(key);

			if (combined.IsNullOrEmpty())
			{
				return defaultValue;
			}

			// 44 is the length of a 32-byte SHA-256 hash in Base64, so shorter text cannot hold
			// the prefix and is reported as missing, along with its length.
			if (combined.Length < 44)
			{
				OnHashMissing(key, combined);
				return defaultValue;
			}

			// SaveInt("k", 7) stores the 44-character hash followed by "7", so splitting at 44
			// gives back "7".
			var storedHash = combined.Substring(0, 44);
			var data = combined.Substring(44);

			// The salt is fetched again for the same key, so saltProvider must return the same
			// salt as at save time, or every load fails verification.
			var salt = saltProvider(key);

			if (!hasher.VerifyHash(data, salt, storedHash))
			{
				OnHashFailed(key);
				return defaultValue;
			}

			return data;
		}

		void OnHashFailed(string key)
		{
			// The log call and the callback are wrapped so an exception from either cannot escape
			// into the load, which then returns the default.
			try
			{
				M.LogWarning("Security: Hash failed for key [{0}]", key);
				onHashFailed();
			}
			catch (Exception)
			{
			}
		}

		void OnHashMissing(string key, string value)
		{
			try
			{
				M.LogWarning("Security: Hash missing for key [{0}]   [{1}]", key, value);
				var length = (value ?? string.Empty).Length;
				onHashMissing((uint)length);
			}
			catch (Exception)
			{
			}
		}

		void Save(string key, string value)
		{
			var salt = saltProvider(key);
			var hash = hasher.HashToString(value, salt);
			var combined = hash + value;
			save(key, combined);
		}
	}
}
