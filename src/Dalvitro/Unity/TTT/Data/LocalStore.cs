/*
 * ILocalStore backed by Unity PlayerPrefs through a wrapped IDataStore. The two factories build
 * either an EncryptedStore or a HashedStore, giving each the salt provider's local-key function,
 * the PlayerPrefs key check, read and delete calls, and a setter that saves to disk after every
 * write. Every instance method forwards to the wrapped store, except GetKeyUsedForStorage, which
 * hands back the caller's key.
 */
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Data
{
    public class LocalStore : ILocalStore
    {
        private readonly IDataStore store;

        public static LocalStore CreateEncrypted(IDatumSaltProvider saltProvider)
        {
            return new LocalStore(new EncryptedStore(saltProvider.GetForLocalKey,
                PlayerPrefs.HasKey, PlayerPrefs.GetString, (key, value) =>
                {
                    // PlayerPrefs.Save after each SetString writes the values to disk at once, so
                    // they survive a crash at the cost of a disk write on every set.
                    PlayerPrefs.SetString(key, value);
                    PlayerPrefs.Save();
                }, PlayerPrefs.DeleteKey, null));
        }

        public static LocalStore CreateHashed(IDatumSaltProvider saltProvider)
        {
            return new LocalStore(new HashedStore(saltProvider.GetForLocalKey,
                PlayerPrefs.HasKey, PlayerPrefs.GetString, (key, value) =>
                {
                    PlayerPrefs.SetString(key, value);
                    PlayerPrefs.Save();
                }, PlayerPrefs.DeleteKey,
                null, null));
        }

        /// <summary>
        /// Private, so instances come only from CreateEncrypted or CreateHashed.
        /// </summary>
        private LocalStore(IDataStore store)
        {
            this.store = store;
        }

        public void DeleteKey(string key)
        {
            store.DeleteKey(key);
        }

        /// <summary>
        /// Returns the key as given; it does not ask the wrapped store how that store names the
        /// entry.
        /// </summary>
        public string GetKeyUsedForStorage(string key)
        {
            return key;
        }

        public bool HasKey(string key)
        {
            return store.HasKey(key);
        }

        public bool LoadBool(string key, bool defaultValue)
        {
            return store.LoadBool(key, defaultValue);
        }

        public float LoadFloat(string key, float defaultValue)
        {
            return store.LoadFloat(key, defaultValue);
        }

        public int LoadInt(string key, int defaultValue)
        {
            return store.LoadInt(key, defaultValue);
        }

        public System.Collections.Generic.IEnumerable<int> LoadIntEnumerable(string key)
        {
            return store.LoadIntEnumerable(key);
        }

        public string LoadString(string key, string defaultValue)
        {
            return store.LoadString(key, defaultValue);
        }

        public void SaveBool(string key, bool value)
        {
            store.SaveBool(key, value);
        }

        public void SaveFloat(string key, float value)
        {
            store.SaveFloat(key, value);
        }

        public void SaveInt(string key, int value)
        {
            store.SaveInt(key, value);
        }

        public void SaveIntEnumerable(string key, System.Collections.Generic.IEnumerable<int> value)
        {
            store.SaveIntEnumerable(key, value);
        }

        public void SaveString(string key, string value)
        {
            store.SaveString(key, value);
        }
    }
}
