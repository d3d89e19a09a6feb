/*
 * Caches a byte setting that the store keeps as an int. The setter runs the validator on the new
 * value, skips unchanged values, saves, and then notifies Changed listeners unless events are
 * suspended. The loaded value is neither validated nor range-checked.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class ByteDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private readonly Func<byte, bool> validate;
        private Action<byte, byte> changed;
        private bool eventsSuspended;
        /// <summary>
        /// Held as an int because the store works in ints; a stored 300 reads back through Value as
        /// 44 (300 mod 256).
        /// </summary>
        private int value;

        public ByteDatum(string key, int defaultValue, IDataStore dataStore, Func<byte, bool> validate = null,
            Action<byte, byte> changed = null)
        {
            this.key = key;
            this.dataStore = dataStore;
            value = dataStore.LoadInt(key, defaultValue);
            // The validator sees only the proposed byte, never the current value, and it is not
            // applied to the loaded or default value.
            this.validate = validate ?? (a => true);
            this.changed = changed ?? ((a, b) => { });
        }

        public event Action<byte, byte> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public byte Value
        {
            get { return (byte)value; }
            set
            {
                if (!validate(value))
                    return;

                if (this.value == value)
                    return;

                var oldValue = (byte)this.value;
                this.value = value;

                dataStore.SaveInt(key, this.value);

                // While events are suspended, changes are still saved but listeners are not told,
                // and ResumeEvents does not replay the changes that were missed.
                if (!eventsSuspended)
                    changed(oldValue, Value);
            }
        }

        public void ResumeEvents()
        {
            eventsSuspended = false;
        }

        public void SuspendEvents()
        {
            eventsSuspended = true;
        }
    }
}
