/*
 * Keeps a string in memory, mirrors it to an IKeyValueStore under a fixed key and reports each
 * accepted change to subscribers as an (old, new) pair. The constructor loads the stored value, or
 * the default if there is none, without running it through the validator or the normalizer.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ObservableString
    {
        private readonly Func<string, string> normalizer;

        private readonly IKeyValueStore storage;

        private readonly string prefKey;

        private readonly Func<string, bool> validator;

        private string current;

        private Action<string, string> changed;

        public event Action<string, string> Changed
        {
            add { changed = (Action<string, string>)Delegate.Combine(changed, value); }
            remove { changed = (Action<string, string>)Delegate.Remove(changed, value); }
        }

        public string Value
        {
            get
            {
                return current;
            }
            set
            {
                // Rejected values are dropped silently: no exception, no write and no event.
                if (!validator(value))
                {
                    return;
                }

                var normalized = normalizer(value);
                // Compared after normalization, so input that normalizes to the current value
                // neither writes nor raises Changed.
                if (current == normalized)
                {
                    return;
                }

                var previous = current;
                current = normalized;
                // The store is written before Changed fires, so handlers run after the new value
                // has been persisted.
                storage.SaveString(prefKey, current);
                changed(previous, current);
            }
        }

        public ObservableString(string key, string defaultValue, IKeyValueStore store, Func<string, bool> isValid, Func<string, string> normalize)
        {
            prefKey = key;
            storage = store;
            validator = isValid;
            normalizer = normalize;
            current = store.LoadString(key, defaultValue);
            // Starting with a no-op handler keeps changed non-null, so the setter can invoke it
            // without a null check even when nothing has subscribed.
            changed = (oldValue, newValue) => { };
        }
    }
}
