/*
 * Persists an int for an enum-typed setting; nothing checks that the stored number is a defined
 * member of any enum. Every assignment of a different value saves it and raises Changed with the
 * old and new numbers.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class EnumDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private int value;
        private Action<int, int> changed;

        public EnumDatum(string key, int defaultValue, IDataStore dataStore, Action<int, int> changed = null)
        {
            this.key = key;
            this.dataStore = dataStore;
            value = dataStore.LoadInt(key, defaultValue);
            // A callback passed here becomes the first Changed subscriber, and it is called for
            // every change after construction.
            this.changed = changed ?? ((a, b) => { });
        }

        public event Action<int, int> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;

                var oldValue = this.value;
                this.value = value;

                dataStore.SaveInt(key, this.value);

                changed(oldValue, this.value);
            }
        }
    }
}
