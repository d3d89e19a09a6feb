/*
 * Reads named values back, as the counterpart of ISerialiser. It offers typed presence checks and
 * typed getters with or without defaults. UpdateArray and UpdateClass return nothing and fill the
 * ISerialisable instances they are given.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Data
{
    public interface IDeserialiser
    {
        bool ContainsKey(string key);

        bool ContainsKeyAsBool(string key);

        bool ContainsKeyAsInt(string key);

        bool ContainsKeyAsString(string key);

        bool GetBoolValue(string key);

        /// <summary>
        /// The nullable default lets a caller omit the fallback altogether.
        /// </summary>
        bool GetBoolValueOrDefault(string key, bool? def = null);

        int GetIntValue(string key);

        int GetIntValueOrDefault(string key, int? def = null);

        string GetStringValue(string key);

        string GetStringValueOrDefault(string key, string def = null);

        void UpdateArray(string key, IList<ISerialisable> array);

        void UpdateClass(string key, ISerialisable klass);
    }
}
