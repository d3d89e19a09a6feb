/*
 * Int-backed setting persisted through IKeyValueStore, loaded once at construction and saved on
 * every accepted change. Setting Value runs the validator, skips equal values, saves, and then
 * raises Changed with the old and new values. While notifications are suspended, changes are still
 * saved but never replayed.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ObservableByte
    {
        private readonly IKeyValueStore storage;
        private readonly string key;
        private readonly Func<byte, bool> validator;
        private Action<byte, byte> changed;
        private bool muted;
        private int current;

        public event Action<byte, byte> Changed
        {
            add { changed += value; }
            remove { changed -= value; }
        }

        public ObservableByte(string key, int defaultValue, IKeyValueStore storage, Func<byte, bool> validator = null, Action<byte, byte> changed = null)
        {
            this.key = key;
            this.storage = storage;
            this.validator = validator ?? (_ => true);
            this.changed = changed ?? ((_, __) => { });
            current = storage.LoadInt(key, defaultValue);
        }

        /// <summary>
        /// Current settings' value.
        /// </summary>
        public byte Value
        {
            // current holds the loaded int, which may exceed byte range. The getter truncates, so
            // 260 reads as 4, but the setter compares against the untruncated int.
            get { return (byte)current; }
            set
            {
                if (!validator(value)) return;
                if (current == value) return;

                var oldValue = (byte)current;
                current = value;
                storage.SaveInt(key, current);

                if (!muted)
                    changed(oldValue, Value);
            }
        }

        public void ResumeNotifications()
        {
            muted = false;
        }

        public void SuspendNotifications()
        {
            muted = true;
        }
    }
}
