/*
 * Caches a float setting with a two-argument validator that receives the current value and the
 * proposed one. The setter validates, skips unchanged values, saves and then raises Changed. The
 * constructor runs the same check on the loaded value and, if it fails, falls back to the default.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class FloatDatum
    {
        private readonly IDataStore dataStore;
        private readonly string key;
        private readonly Func<float, float, bool> validate;
        private float value;
        private Action<float, float> changed;

        public FloatDatum(string key, float defaultValue, IDataStore dataStore, Func<float, float, bool> validate = null,
            Action<float, float> changed = null)
        {
            this.key = key;
            this.dataStore = dataStore;
            value = dataStore.LoadFloat(key, defaultValue);
            this.changed = changed ?? ((a, b) => { });
            this.validate = validate ?? ((a, b) => true);

            // The default is passed as the current value and the loaded one as the proposed value.
            // With the validator (o, n) => n >= 0, a default of 1 and a stored -2, Value becomes
            // 1; the fallback is not written back to the store.
            if (!this.validate(defaultValue, value))
                value = defaultValue;
        }

        public event Action<float, float> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public float Value
        {
            get { return value; }
            set
            {
                // Validation runs before the equality test, so a rejected value returns early even
                // when it equals the current one.
                if (!validate(this.value, value))
                    return;

                if (this.value == value)
                    return;

                var oldValue = this.value;
                this.value = value;

                dataStore.SaveFloat(key, this.value);

                changed(oldValue, this.value);
            }
        }
    }
}
