/*
 * Persists a DateTime as its tick count written as a decimal string. The constructor parses the
 * stored text back into ticks, so non-numeric stored text makes long.Parse throw. Setting a
 * different value saves it and always raises Changed with the old and new values.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class DateTimeDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private DateTime value;
        private Action<DateTime, DateTime> changed;

        public DateTimeDatum(string key, DateTime defaultValue, IDataStore dataStore)
        {
            this.key = key;
            this.dataStore = dataStore;

            var dt = long.Parse(dataStore.LoadString(key, defaultValue.Ticks.ToString()));

            // Only ticks are kept, so the loaded value's Kind is Unspecified whatever Kind was
            // saved.
            this.value = new DateTime(dt);
            this.changed = (a, b) => { };
        }

        public event Action<DateTime, DateTime> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public DateTime Value
        {
            get { return value; }
            set
            {
                // DateTime equality compares ticks alone, so a value that differs from the current
                // one only in Kind counts as unchanged and is neither saved nor announced.
                if (this.value == value)
                    return;

                var oldValue = this.value;

                this.value = value;

                dataStore.SaveString(key, this.value.Ticks.ToString());

                changed(oldValue, this.value);
            }
        }
    }
}
