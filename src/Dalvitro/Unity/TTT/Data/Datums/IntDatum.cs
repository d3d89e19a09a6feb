/*
 * Caches an int setting with a validator that receives the current and proposed values, and a
 * Changed event that can be muted. The setter validates, skips unchanged values, saves, then
 * notifies listeners unless events are suspended. The constructor checks the loaded value against
 * the default and uses the default if the check fails.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class IntDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private readonly Func<int, int, bool> validate;
        private Action<int, int> changed;
        private bool eventsSuspended;
        private int value;

        public IntDatum(string key, int defaultValue, IDataStore dataStore, Func<int, int, bool> validate = null,
            Action<int, int> changed = null)
        {
            this.key = key;
            this.dataStore = dataStore;
            value = dataStore.LoadInt(key, defaultValue);
            this.changed = changed ?? ((a, b) => { });
            this.validate = validate ?? ((a, b) => true);

            // The fallback lives in memory only; the rejected stored value stays in the store
            // until the next successful set.
            if (!this.validate(defaultValue, value))
                value = defaultValue;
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
                // Because the validator sees the current value first, rules such as (o, n) => n >
                // o are possible: with the value at 5, setting 3 is silently ignored.
                if (!validate(this.value, value))
                    return;

                if (this.value == value)
                    return;

                var oldValue = this.value;
                this.value = value;
                
                dataStore.SaveInt(key, this.value);

                // Suspension affects only notification: the value is still saved, and missed
                // changes are not replayed on resume.
                if(!eventsSuspended)
                    changed(oldValue, this.value);
            }
        }

        public void ResumeEvents() => eventsSuspended = false;

        public void SuspendEvents() => eventsSuspended = true;
    }
}
