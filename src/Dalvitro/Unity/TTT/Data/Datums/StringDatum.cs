/*
 * Caches a string setting whose setter checks the raw input with validate, transforms it with
 * cleanse, and saves and raises Changed only if the cleansed result differs from the current
 * value. Both delegates are used without null checks, so both must be supplied. The loaded value
 * is neither validated nor cleansed.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Data.Datums
{
    public class StringDatum
    {
        private readonly Func<string, string> cleanse;
        private readonly IDataStore dataStore;
        private readonly string key;
        private readonly Func<string, bool> validate;
        private string value;
        private Action<string, string> changed;

        public StringDatum(string key, string defaultValue, IDataStore dataStore, Func<string, bool> validate,
            Func<string, string> cleanse)
        {
            this.key = key;
            this.dataStore = dataStore;
            this.validate = validate;
            this.cleanse = cleanse;
            value = dataStore.LoadString(key, defaultValue);
            // Starts with an empty handler so the raise below never runs on null; the constructor
            // takes no initial callback.
            this.changed = (a, b) => { };
        }

        public event Action<string, string> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public string Value
        {
            get { return value; }
            set
            {
                // Validation runs on the input before cleansing, so cleansing cannot rescue a
                // rejected value.
                if (!validate(value))
                    return;

                var cleansed = cleanse(value);

                // String == compares ordinally, so an input that cleanses to the current text,
                // such as an over-long name that truncates to the stored one, is neither saved nor
                // announced.
                if (this.value == cleansed)
                    return;

                var oldValue = this.value;
                this.value = cleansed;

                dataStore.SaveString(key, this.value);

                changed(oldValue, this.value);
            }
        }
    }
}
