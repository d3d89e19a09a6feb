/*
 * Persists typed values through caller-supplied callbacks, storing each one encrypted under a
 * hashed key. GetKeyUsedForStorage hashes every public key with the instance's salt, and that hash
 * is the key passed to the hasValue, load, save and deleteKey callbacks. cryptoKeyProvider
 * receives the plain key to pick the encryption key. Values are turned into invariant-culture
 * strings, then encrypted on Save and decrypted on Load. Load falls back to the caller's default
 * when nothing is stored, the stored text is empty or decryption throws, and a
 * CryptographicException also runs the onDecryptFailed callback.
 */
using Dalvitro.Unity.Extensions;
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Lanrimex.Core.Security;

namespace Dalvitro.Unity.TTT.Data
{
    public class EncryptedStore : IDataStore
    {
        /// <summary>
        /// Shared by all instances; each constructor turns it into the Base64 salt string used for
        /// every key hash.
        /// </summary>
        static readonly byte[] hashSaltBytes = new byte[26];
        private readonly Action<string> deleteKey;
        private readonly Encryptor encryptor;
        private readonly Func<string, string> load;
        private readonly Action onDecryptFailed;
        private readonly Func<string, bool> hasValue;
        private readonly Hasher hasher;
        private readonly Func<string, string> cryptoKeyProvider;
        private readonly Action<string, string> save;
        private readonly string hashSalt;

        public EncryptedStore(Func<string, string> cryptoKeyProvider, Func<string, bool> hasValue, Func<string, string> load, Action<string, string> save, Action<string> deleteKey, Action onDecryptFailed)
        {
            this.cryptoKeyProvider = cryptoKeyProvider;
            this.hasValue = hasValue;
            this.load = load;
            this.save = save;
            this.deleteKey = deleteKey;
            this.onDecryptFailed = onDecryptFailed;

            encryptor = new Encryptor(2);
            hasher = new Hasher();

            hashSalt = Convert.ToBase64String(hashSaltBytes);
        }

        public void DeleteKey(string key)
        {
            deleteKey(GetKeyUsedForStorage(key));
        }

        public string GetKeyUsedForStorage(string key)
        {
            return hasher.HashToString(key, hashSalt);
        }

        public bool HasKey(string key)
        {
            return hasValue(GetKeyUsedForStorage(key));
        }

        public bool LoadBool(string key, bool defaultValue)
        {
            // The default goes through the same string form as saved values, so "True" and "False"
            // round-trip through bool.Parse.
            return bool.Parse(Load(key, defaultValue.ToString()));
        }

        public float LoadFloat(string key, float defaultValue)
        {
            var defaultString = defaultValue.ToString (CultureInfo.InvariantCulture);
            // Invariant culture on both sides keeps 1.5 stored as "1.5" even where the device
            // culture writes "1,5".
            return float.Parse (Load (key, defaultString), CultureInfo.InvariantCulture);
        }

        public int LoadInt(string key, int defaultValue)
        {
            var defaultString = defaultValue.ToString (CultureInfo.InvariantCulture);
            return int.Parse (Load (key, defaultString), CultureInfo.InvariantCulture);
        }

        public System.Collections.Generic.IEnumerable<int> LoadIntEnumerable(string key)
        {
            try
            {
                var data = Load(key, string.Empty);
                // SaveIntEnumerable joins values with a backtick, so "3`1`4" loads as 3, 1, 4; a
                // missing or empty entry gives an empty sequence.
                return data.IsNullOrEmpty() ? new int[] { } : data.Split('`').Select(s => int.Parse(s, CultureInfo.InvariantCulture));
            }
            catch (Exception)
            {
                return new int[] { };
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
            Save (key, value.ToString (CultureInfo.InvariantCulture));
        }

        public void SaveInt(string key, int value)
        {
            Save (key, value.ToString (CultureInfo.InvariantCulture));
        }

        public void SaveIntEnumerable(string key, System.Collections.Generic.IEnumerable<int> value)
        {
            var data = string.Join("`", value.Select(v => v.ToString(CultureInfo.InvariantCulture)).ToArray());

            // An empty sequence is never written; a previously saved list is removed instead,
            // so loading returns an empty list.
            if (data.IsNullOrEmpty()) { DeleteKey(key); return; }
            Save(key, data);
        }

        public void SaveString(string key, string value)
        {
            Save(key, value);
        }

        string Load(string key, string defaultValue)
        {
            var storageKey = GetKeyUsedForStorage(key);
            // HasKey, Load and Save all work on the hashed key. The hashed key
            // is what decides whether a stored value exists.
            if (!hasValue(storageKey)) return defaultValue;
            var json = load(storageKey);
            if (json.IsNullOrEmpty()) return defaultValue;
            // The encryption key is chosen from the plain key, not the hashed one, so Save and
            // Load must be given the same plain key.
            var cryptoKey = cryptoKeyProvider(key);
            try
            {
                return encryptor.Decrypt(cryptoKey, json);
            }
            catch (CryptographicException)
            {
                // Load itself leaves the stored text in place; the caller gets the default and the
                // failure callback runs.
                OnDecryptFailed(storageKey);
            }
            catch (Exception ex)
            {
                M.LogError(ex.ToString());
            }
            // Reached only after a caught exception, so every failure path returns the caller's
            // default.
            return defaultValue;
        }

        void Save(string key, string value)
        {
            var storageKey = GetKeyUsedForStorage(key);
            // If encryption fails, the exception is caught below and nothing is written, so any
            // previously stored value stays as it was.
            var cryptoKey = cryptoKeyProvider(key);
            string json;
            try
            {
                json = encryptor.Encrypt(cryptoKey, value);
            }
            catch (Exception ex)
            {
                M.LogError(ex.ToString());
                return;
            }

            save(storageKey, json);
        }

        void OnDecryptFailed(string key)
        {
            try
            {
                M.LogWarning("Security: Decrypt failed for key [{0}]", key);
                // Exceptions from the callback are swallowed so that Load can still return its
                // default.
                onDecryptFailed();
            }
            catch (Exception)
            {
                // we gave it our best shot...
            }
        }
    }
}
