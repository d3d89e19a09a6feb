using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface IKeyValueStore {
        void DeleteKey(string key);
        string GetKeyUsedForStorage(string key);
        bool HasKey(string key);
        /// <summary>
        /// LoadBool through LoadString require an explicit default, unlike AOB, where defaults are
        /// optional. GetKeyUsedForStorage, HasKey and LoadIntEnumerable take no default.
        /// </summary>
        bool LoadBool(string key, bool defaultValue);
        float LoadFloat(string key, float defaultValue);
        int LoadInt(string key, int defaultValue);
        IEnumerable<int> LoadIntEnumerable(string key);
        string LoadString(string key, string defaultValue);
        void SaveBool(string key, bool value);
        void SaveFloat(string key, float value);
        void SaveInt(string key, int value);
        void SaveIntEnumerable(string key, IEnumerable<int> values);
        void SaveString(string key, string value);
    }
}
