/*
 * Key-based saving and loading of bools, floats, ints, int sequences and strings. Each scalar Load
 * takes a caller-supplied default, and LoadString's default is null; LoadIntEnumerable takes none.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Provides basic serialisation of primitive values in memory.
    /// </summary>
    public interface IDataStore
    {
        void DeleteKey(string key);

        /// <summary>
        /// Maps a logical key to the key actually used in storage, which may differ from the one
        /// passed in.
        /// </summary>
        string GetKeyUsedForStorage(string key);

        bool HasKey(string key);

        bool LoadBool(string key, bool defaultValue);

        float LoadFloat(string key, float defaultValue);

        int LoadInt(string key, int defaultValue);

        IEnumerable<int> LoadIntEnumerable(string key);

        string LoadString(string key, string defaultValue = null);

        void SaveBool(string key, bool value);

        void SaveFloat(string key, float value);

        void SaveInt(string key, int value);

        void SaveIntEnumerable(string key, IEnumerable<int> value);

        void SaveString(string key, string value);
    }
}
