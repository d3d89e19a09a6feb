/*
 * Caches one bool from an IDataStore under a fixed key: the constructor loads it, falling back to
 * the given default, and setting Value writes through to the store only when the value actually
 * changes. No change notification is raised.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class BoolDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private bool value;

        public BoolDatum(string key, bool defaultValue, IDataStore dataStore)
        {
            this.key = key;
            this.dataStore = dataStore;
            value = dataStore.LoadBool(key, defaultValue);
        }

        public bool Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;

                this.value = value;

                dataStore.SaveBool(key, this.value);
            }
        }
    }
}
