/*
 * Reads values out of a JSON object that Prime31's Json decodes into a string-keyed dictionary.
 * The plain getters cast stored objects directly. The ContainsKeyAs checks and the OrDefault
 * getters test the runtime type first, so a missing or wrongly typed entry gives a default. Nested
 * objects reach ISerialisable targets through UpdateClass and UpdateArray, which wrap each nested
 * dictionary in a new Deserialiser.
 */
using Prime31;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Data
{
    public class Deserialiser : IDeserialiser
    {
        private readonly Dictionary<string, object> dictionary;
        public Deserialiser(string json)
        {
            // The cast throws if the top-level JSON is not an object, for example an array; a null
            // result passes the cast and is rejected below.
            dictionary = (Dictionary<string, object>)Json.decode(json);

            // An empty object such as {} is rejected as well as null, so an instance built from
            // text always holds at least one key.
            if (dictionary == null || dictionary.Count == 0)
            {
                throw new ArgumentException("The JSON contained no values.");
            }
        }

        /// <summary>
        /// Used for nested objects; it skips the emptiness check, so a nested {} is accepted and
        /// answers false for every key.
        /// </summary>
        private Deserialiser(Dictionary<string, object> dictionary)
        {
            this.dictionary = dictionary;
        }

        public bool ContainsKey(string key)
        {
            return dictionary.ContainsKey(key);
        }

        public bool ContainsKeyAsBool(string key)
        {
            object value;
            if (!dictionary.TryGetValue(key, out value)) return false;
            return value is bool;
        }

        public bool ContainsKeyAsInt(string key)
        {
            object value;
            if (!dictionary.TryGetValue(key, out value)) return false;
            return value is long;
        }

        public bool ContainsKeyAsString(string key)
        {
            object value;
            if (!dictionary.TryGetValue(key, out value)) return false;
            return value is string;
        }

        public bool GetBoolValue(string key)
        {
            return (bool)dictionary[key];
        }

        public bool GetBoolValueOrDefault(string key, bool? def = null)
        {
            if (ContainsKeyAsBool(key)) return GetBoolValue(key);
            return def ?? false;
        }

        public int GetIntValue(string key)
        {
            // Unboxing must name the exact boxed type, hence the step through long before
            // narrowing to int.
            return (int)(long)dictionary[key];
        }

        public int GetIntValueOrDefault(string key, int? def = null)
        {
            if (ContainsKeyAsInt(key)) return GetIntValue(key);
            return def ?? default(int);
        }

        public string GetStringValue(string key)
        {
            return dictionary[key].ToString();
        }

        public string GetStringValueOrDefault(string key, string def = null)
        {
            if (ContainsKeyAsString(key)) return GetStringValue(key);
            return def;
        }

        public void UpdateArray(string key, System.Collections.Generic.IList<ISerialisable> array)
        {
            if (array == null) return;
            if (!dictionary.ContainsKey(key)) return;

            var values = dictionary[key] as List<object>;
            if (array.Count != values.Count)
            {
                M.LogWarning("Deserialising array [{0}]. Array and json lengths don't match: {1} vs {2} ", key, array.Count, values.Count);
            }

            // Only the overlapping prefix is read: with 3 items and 5 JSON entries, items 0 to 2
            // are updated in place and the extra entries are ignored.
            for (int i = 0, n = Math.Min(values.Count, array.Count); i < n; i++)
            {
                var dict = values[i] as Dictionary<string, object>;
                if (dict != null)
                {
                    var deserialiser = new Deserialiser(dict);
                    array[i].Deserialise(deserialiser);
                }
            }
        }

        public void UpdateClass(string key, ISerialisable klass)
        {
            if (klass == null) return;
            if (!dictionary.ContainsKey(key)) return;
            var dict = dictionary[key] as Dictionary<string, object>;
            // A missing key or a value that is not an object leaves klass untouched.
            if (dict == null) return;
            var deserialiser = new Deserialiser(dict);
            klass.Deserialise(deserialiser);
        }
    }
}
